/*
 * Lists three choices, item, customer or vendor, for a combo type.
 */
using System.Windows.Forms;


namespace TelvoLio.QBControls
{
	public enum ComboTypeQBEnum
	{
		Item,
		Customer,
		Vendor
	}
}
