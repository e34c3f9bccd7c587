using System.Windows.Forms;

using TelvoLio.Dapper;

namespace TelvoLio.QBControls
{
	/// <summary>
	/// Selects which record type a lookup control loads and shows.
	/// </summary>
	public enum ComboTypeQBEnum
	{
		Item,
		Customer,
		Vendor
	}
}
