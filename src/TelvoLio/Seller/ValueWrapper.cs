namespace TelvoLio.Seller
{
    /// <summary>
    /// Wraps one value-type value picked from a firearm-type row (the count selector of
    /// F4473Seller.DelegateCache).
    /// </summary>
    internal sealed class ValueWrapper<T> where T : struct
    {
        public ValueWrapper(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
