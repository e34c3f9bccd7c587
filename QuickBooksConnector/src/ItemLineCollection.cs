namespace QuickBooksConnector
{
	/// <summary>
	/// Provides class to track the ItemLine Aggregate within the
	/// ItemLineGroup Aggregate in QuickBooks.
	/// </summary>
	internal sealed class ItemLineCollection : QuickBooksConnector.LineCollection
	{
		internal ItemLineCollection(object context,
			string strAggrName, string strGroupAggrName, 
			string strItemAggrName, string strItemGroupAggrName,
			int nrOut, int neIn, int niOut): base (context,strAggrName, strGroupAggrName, 
					strItemAggrName, strItemGroupAggrName,
					nrOut, neIn, niOut)
		{ }
		
		/// <summary>
		/// Each new child takes the collection's current names. Changing names later does not
		/// affect lines that were already added.
		/// </summary>
		public override void AddChild(string strData)
		{
			this.Children.Add(new QuickBooksConnector.ItemLine(strData));
			((QuickBooksConnector.ItemLine)(this.Children.d())).SetElementName(this.ListId);
			((QuickBooksConnector.AddModCompositeField)(this.Children.d())).SetDependsOn(this.DetailName);
			((QuickBooksConnector.AddModCompositeField)(this.Children.d())).SetAlias(this.ItemTag);
			((QuickBooksConnector.AddModCompositeField)(this.Children.d())).SetAltName(this.ValueName);
		}
		
	} // End of class ItemLineCollection
} // End of namespace QuickBooksConnector
