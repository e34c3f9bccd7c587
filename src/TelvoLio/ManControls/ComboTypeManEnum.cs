/*
 * Lists fourteen manufacturing combo kinds, numbered implicitly from Sku at 0.
 */
namespace TelvoLio.ManControls
{
    public enum ComboTypeManEnum
    {
        Sku,
        AcquireSku,
        Model,
        FirearmType,
        CaliberGauge,
        Description,
        DispositionSku,
        DisFirearmType,
        DispositionDescription,
        DispositionCaliberGauge,
        OutsideProcessor,
        Job,
        PO,
        /// <summary>
        /// Lot is last, so its implicit value is 13.
        /// </summary>
        Lot,
    }
}
