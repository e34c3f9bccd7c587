/*
 * Holds a ReturnColumnsRowsType choice as a filter element that stays disabled until set to
 * something other than None, and writes that choice's name through the builder.
 */
namespace QuickBooksConnector
{
	internal sealed class ReturnColumnsRowsParameter : ReportFilterElement
	{
		public ReturnColumnsRowsType ColumnsRowsType = ReturnColumnsRowsType.None;

		public ReturnColumnsRowsParameter(string name)
			: base(name)
		{
		}

		public void SetColumnsRowsType(ReturnColumnsRowsType type)
		{
			ColumnsRowsType = type;
		}

		protected sealed override void WriteValue(XmlBuilder builder)
		{
			builder.XI(ColumnsRowsType.GetName());
		}

		/// <summary>
		/// Only a choice other than the None instance enables this element, so a new parameter
		/// starts disabled.
		/// </summary>
		public override bool IsEnabled()
		{
			return ColumnsRowsType != ReturnColumnsRowsType.None;
		}
	}
}
