/*
 * Text field for a tax identifier. For older owners it accepts only the shapes NN-NNNNNNN and
 * NNN-NN-NNNN and otherwise raises error 102.
 */
namespace QuickBooksConnector {
    using System;

    sealed class TaxIdField : TextField
        {
            internal TaxIdField (
            Object owner,
            String  initialValue,
            String name,
            String elementName,
            int mode1,
            int mode2,
            int mode3) : base (owner, initialValue, name, elementName, mode1, mode2, mode3)
        {
            this.MaxLength2 = 0;
        }

        internal override void SetValue (String value)
        {
            Text = value;
        }

        /// <summary>
        /// No checks run when IsOwnerReady() is true or the owner reports a version newer than 6.0;
        /// the value is only trimmed. The cast selects FieldBase.GetOwner, which TextField's own
        /// bool GetOwner hides. On the checked path the stored text is the untrimmed value, and a
        /// value equal to OriginalText is kept without checks.
        /// </summary>
        internal override void SetText (String value)
        {
            if (value == null) {
                throw new QbErrorException (102);
            }

            if (IsOwnerReady ()) {
                Text = value.Trim ();
            } else if (((FieldBase) this).GetOwner ().IsVersionNewerThan ("6.0")) {
                Text = value.Trim ();
            } else if (! value.Equals (OriginalText)) {
                bool valid = true;
                String trimmed = value.Trim ();
                // "12-3456789" passes the 10-character test and "123-45-6789" the 11-character
                // one; anything shorter than 10 characters after trimming fails at once.
                if (trimmed.Length < 10)
                    throw new QbErrorException (102);
                if (trimmed.Length != 10) {
                    valid = false;
                }
                else {
                    for (int i = 0; i < 10; i ++)
                        if (i == 2)
                            valid &= trimmed[i] == '-';
                        else
                            valid &= trimmed[i] >= '0' && trimmed[i] <= '9';
                }
                if (!valid) {
                    if (trimmed.Length == 11) {
                        valid = true;
                        for (int i = 0; i < 11; i ++)
                            if (i == 3 || i == 6)
                                valid &= trimmed[i] == '-';
                            else
                                valid &= trimmed[i] >= '0' && trimmed[i] <= '9';
                    }
                }
                if (!valid)
                    throw new QbErrorException (102);
                Text = value;
            }
            else
                Text = value;
        }
        }
}
