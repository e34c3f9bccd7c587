/*
 * Value cells paired with fixed display text, with shared instances for 1, -1, 0 and null.
 * SetValue is a no-op, and SetValueDirect reaches the base setter instead.
 */
using QuickBooksConnector ;

namespace QuickBooksConnector {
    internal class Constant : WrappedValue
    {
        public static Constant One = new Constant((object)1, "1");
        public static Constant MinusOne = new Constant((object)-1, "-1");
        public static Constant Zero = new Constant((object)0, "0");
        public static Constant Null = new Constant((object)null, "<null>");
        private string s;

        public Constant(object a, string b)
          : base(a)
        {
            this.s = b;
        }

        public virtual IRowCell CloneValue()
        {
            // The copy keeps both the underlying value and the text.
            return (IRowCell)new Constant(this.GetHash(), this.s);
        }

        public override void SetValue(object a)
        {
        }

        public override void SetValueDirect(object a)
        {
            base.SetValue(a);
        }

        public override string ToString()
        {
            // A null text falls back to the "<null>" text of Constant.Null.
            return this.s == null ? Null.ToString() : this.s;
        }
    }
}
