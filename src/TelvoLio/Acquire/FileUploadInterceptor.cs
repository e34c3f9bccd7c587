/*
 * Declares three integer-backed enums: an acquire mode, the kinds of firearm combo lookups, and
 * the database catalog to target.
 */
using System.Linq.Expressions;


namespace TelvoLio.Acquire
{   
	public enum AcquireMode 
	{
		/// <summary>
		/// Explicit values fix each member's integer, so casts and stored numbers keep their
		/// meaning if members are reordered.
		/// </summary>
		NonNFA = 0,
		NFA = 1
	}

	public enum ComboTypeFirearmsEnum 
	{
		Sku = 0,
		Manufacturer = 1,
		Importer = 2,
		Model = 3,
		FirearmType = 4,
		CaliberGauge = 5,
		Description = 6,
		Vendor = 7,
		Customer = 8,
		ImportSeller = 9,
		Country = 10,
		BarrelLength = 11,
		COO = 12,
		All = 13,
		OnlyAvailableByManufacturer = 14
	}

	public enum DBCatalogEnum 
	{
		TelvoLio = 0,
		Manufacturing = 1,
		Customer = 2
	}
}
