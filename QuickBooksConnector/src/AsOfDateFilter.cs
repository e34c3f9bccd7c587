namespace QuickBooksConnector
{
	/// <summary>
	/// A report filter element whose value is a member of <see cref="AsOfDate"/>.
	/// </summary>
	internal sealed class AsOfDateFilter : ReportFilterElement
	{
		/// <summary>
		/// The as-of date option of this filter.
		/// </summary>
		private AsOfDate _asOf = AsOfDate.Today;

		private bool isSet = false;

		/// <summary>
		/// The filter name comes from the caller. The constructor always replaces the Today default
		/// of _asOf. value must not be null, because WriteValue calls GetText on it.
		/// </summary>
		public AsOfDateFilter(AsOfDate value, string name) : base(name)
		{
			this._asOf = value;
		}

		/// <summary>
		/// Sets the as-of date option of this filter.
		/// </summary>
		public void SetAsOf(AsOfDate value)
		{
			this._asOf = value;
		}

		/// <summary>
		/// Retrieves the as-of date option of this filter.
		/// </summary>
		/// <returns>The corresponding value.</returns>
		public AsOfDate GetAsOf()
		{
			AsOfDate ret = this._asOf;
			return ret;
		}

		/// <summary>
		/// Returns the set flag of this filter.
		/// </summary>
		/// <returns>true if the flag is set, false otherwise.</returns>
		public bool IsEnabled2()
		{
			bool ret = this.isSet;
			return ret;
		}

		protected override void WriteValue(XmlBuilder view)
		{
			// This writes the member's text, e.g. "ReportEndDate" for EndDate, not the member
			// name.
			view.XI(this.GetAsOf().GetText());
		}
	}
}
