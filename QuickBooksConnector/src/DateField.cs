/*
 * Text field that accepts dates in several shapes and stores them as YYYY-MM-DD, rejecting
 * anything else with error 103. SetText trims the value, rewrites month-first forms through
 * NormalizeDate and ReformatDate, then checks the result character by character.
 */
namespace QuickBooksConnector {
    using System;

    sealed class DateField : TextField // Date
        {
            internal DateField ()
        {
            OriginalText = "";
        }

        internal DateField (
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

        /// <summary>
        /// Splits at the first two separators and reorders the pieces as year-month-day. A
        /// one-character month or day gets a leading "0", and a year of exactly two characters gets
        /// "20" in front. With fewer than two separators, the input comes back unchanged and later
        /// fails the shape check.
        /// </summary>
        private String ReformatDate (String value, char separator)
        {
            String result  = "";
            String year = "";
            String month = "";
            String day = "";

            int first = value.IndexOf (separator);
            int second = value.IndexOf (separator, first + 1);
            if (second == -1) {
                return value;
            }
            if (first == 1) {
                month = "0";
            }
            month += StringUtil.V (value, 0, first);
            if (second - first == 2) {
                day = "0";
            }
            day += StringUtil.V (value, first + 1, second);
            if (value.Length - second == 3) {
                year = "20";
            }
            year += StringUtil.Nl (value, second + 1);
            result = year + "-" + month + "-" + day;

            return result;
        }

        /// <summary>
        /// A slash anywhere, or a dash among the first three characters, marks a month-first date.
        /// "3-7-24" is rewritten, while "2024-03-07", whose first dash is at index 4, is passed
        /// through.
        /// </summary>
        private String NormalizeDate (String value)
        {
            if (value.IndexOf ('/') != -1) {
                return ReformatDate (value, '/');
            }
            if (value.IndexOf ('-') < 3 &&
                value.IndexOf ('-') > -1) {
                return ReformatDate (value, '-');
            }
            return value;
        }

        internal override void SetText (String value)
        {
            if (value == null) {
                throw new QbErrorException (103, "Bad date format. Dates may be YYYY-MM-DD.");
            }

            // A value equal to OriginalText skips trimming and checking and is stored exactly as
            // given.
            if (! value.Equals (OriginalText)) {

                value = value.Trim ();
                value = NormalizeDate (value);

                bool valid = true;

                // Only the shape is checked: four, two and two digits, with dashes at indexes 4
                // and 7. The digit values are not range-checked.
                if (value.Length != 10) {
                    valid = false;
                }
                else {
                    for (int i = 0; i < 4; i ++)
                        if (value[i] < '0' || value[i] > '9')
                            valid = false;
                    for (int i = 5; i < 7; i ++)
                        if (value[i] < '0' || value[i] > '9')
                            valid = false;
                    for (int i = 8; i < 10; i ++)
                        if (value[i] < '0' || value[i] > '9')
                            valid = false;

                    if (value[4] != '-')
                        valid = false;
                    if (value[7] != '-')
                        valid = false;
                }
                if (!valid)
                    throw new QbErrorException (103, "Bad date format " + value + ". Dates may be YYYY-MM-DD.");
            }
            Text = value;
        }
        }
}
