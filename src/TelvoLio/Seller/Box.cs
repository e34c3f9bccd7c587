namespace TelvoLio.Seller
{
    /// <summary>
    /// Wraps one reference value picked from a firearm-type row (the name, code, description and
    /// label selectors of F4473Seller.DelegateCache).
    /// </summary>
    internal sealed class Box<T>
    {
        public Box(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public override string ToString()
        {
            return Value == null ? string.Empty : Value.ToString();
        }
    }
}
