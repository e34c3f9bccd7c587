/*
 * Three-valued SQL logic on Constant: True, False and Unknown, where Unknown wraps null and prints
 * as "<null>". And and Or follow SQL's three-valued truth tables, deciding by Equals against the
 * shared True and False instances.
 */
using QuickBooksConnector;
using System;

namespace QuickBooksConnector {
	internal class TriStateBool : Constant {
		private TriStateBool () : base (null, null) {}
		private TriStateBool (bool value) : base (value, value ? "true" : "false") {}
		
		public override string ToString() {
			object aa = this.GetHash ();
			return (aa == null ? Constant.Null.ToString () : base.ToString ());
		}

		public override IRowCell CloneValue () {
			object aa = this.GetHash ();
			return (aa == null ? new TriStateBool () : new TriStateBool ((bool) GetHash()));
		}

		public override int GetHashCode() {
			object aa = GetHash ();
			// True, False and Unknown hash to int.MaxValue, 0 and int.MinValue + 1, so the three
			// stay distinct.
			return (aa == null ? int.MinValue + 1 : ((bool) aa ? int.MaxValue : 0));
		}

        public static TriStateBool Or(IRowCell a, IRowCell b)
        {
            // Example: Or(False, Unknown) is Unknown, since only two Falses give False.
            return a.Equals((object)TriStateBool.True) || b.Equals((object)TriStateBool.True) ? TriStateBool.True : (a.Equals((object)TriStateBool.False) && b.Equals((object)TriStateBool.False) ? TriStateBool.False : TriStateBool.Unknown);
        }

        public static TriStateBool And(IRowCell a, IRowCell b)
        {
            if (a.Equals((object)TriStateBool.True) && b.Equals((object)TriStateBool.True))
                return TriStateBool.True;
            // Example: And(False, Unknown) is False, since one False is enough.
            return a.Equals((object)TriStateBool.False) || b.Equals((object)TriStateBool.False) ? TriStateBool.False : TriStateBool.Unknown;
        }

        public static TriStateBool True = new TriStateBool(true);
        public static TriStateBool False = new TriStateBool(false);
        public static TriStateBool Unknown = new TriStateBool();
	}
}
