/*
 * Integer field holding a signed number of minutes, written as a duration such as PT1H5M. Values
 * can arrive as plain integers, as PT…H…M text, as hours:minutes or as decimal hours.
 * IsDurationFormat records whether the current value came from one of the duration forms, and both
 * IsMissing and GetTimeString depend on it.
 */
namespace QuickBooksConnector {
    using System;

    sealed class DurationField:IntField
    {
            internal bool IsDurationFormat = false;

        internal DurationField ()
        {
        }

        internal DurationField (
            Object owner,
            int       initialValue,
            String name,
            String elementName,
            int mode1,
            int mode2,
            int mode3) : base (owner, initialValue, name, elementName, mode1, mode2, mode3)
        {
            IsDurationFormat = false;
        }

        /// <summary>
        /// A plain integer is taken as minutes and leaves IsDurationFormat as it was. Otherwise
        /// hours are read between T and H and minutes between H and M, or between T and M when
        /// there is no H. "PT2H30M" gives 150 and "-PT1H5M" gives -65. Any failure sets Value to 0
        /// and raises error 110.
        /// </summary>
        internal override void SetValue (String value)
        {
            if (value.Equals ("")) {
                IsDurationFormat = false;
                Value = 0;
                return;
            }
            bool parsed = true;
            parsed = Int32.TryParse (value, out this.Value);
            if (!parsed) {
                try {
                    value = value.Trim ();
                    
                    int hours = 0, minutes = 0, sign = value[0] == '-' ? -1 : 1;

                    int hi = value.IndexOf ("H");
                    int mi = value.IndexOf ("M");
                    int ti = value.IndexOf ("T");
                    if (ti == -1)
                        ti = 1;
                    if (hi != -1)
                    {
                        hours = Int32.Parse (StringUtil.V (value, ti + 1, hi));
                        if (mi != -1)
                            minutes = Int32.Parse (StringUtil.V (value, hi + 1, mi));
                    }
                    else
                        minutes = Int32.Parse (StringUtil.V (value, ti + 1, mi));
                    this.Value = ((60 * hours) + minutes) * sign;
                }
                catch (Exception) {
                    this.Value = 0;
                    throw new QbErrorException (110, "Invalid time interval representation " + value + ".");
                }
                IsDurationFormat = true;
            }
        }

        internal override String GetXmlOrEmpty ()
        {
            // Integer division truncates toward zero, so the sign is handled separately: -65 gives
            // hours 1, minutes 5 and "-PT1H5M".
            int hours = Math.Abs (this.Value / 60);
            int minutes = Math.Abs (this.Value) - (60 * hours);

            String text = (this.Value < 0 ? "-" : "") + "PT" + hours + "H" + minutes + "M";
            return text;
        }

        internal override String BuildXml ()
        {
            String xml = "<" + this.GetElementName () +
                       ">" + this.GetXmlOrEmpty () + "</" +
                             this.GetElementName () +
                             ">";
            return xml;
        }

        /// <summary>
        /// Returns hours:mm with the minutes padded to two digits, so 65 gives "1:05" and -65 gives
        /// "-1:05". The result is empty unless the value came from a duration form.
        /// </summary>
        internal String GetTimeString ()
        {
            if (!IsDurationFormat) {
                return "";
            }

            int hours = Math.Abs (this.Value / 60);
            int minutes = Math.Abs (this.Value) - (60 * hours);

            String text = "" + (this.Value < 0 ? "-" : "") +
                       hours + ":" +
                       (minutes < 10 ? "0" : "") +
                       minutes;
            return text;
        }

        /// <summary>
        /// Empty input clears both the value and the flag, "0" sets zero with the flag on, and text
        /// containing '.' goes to SetFromDecimalHours. Otherwise a colon is required, and "1:30"
        /// gives 90. Minutes are not limited to 0–59, so "1:75" gives 135. Non-numeric parts raise
        /// the framework's FormatException rather than a QbErrorException.
        /// </summary>
        internal void SetFromHoursMinutes (String value)
        {
            value = value.Trim ();

            if (value.Length == 0) {
                this.Value = 0;
                IsDurationFormat = false;
                return;
            }

            if (value.Equals ("0")) {
                this.Value = 0;
                IsDurationFormat = true;
                return;
            }

            if (value.IndexOf ('.') != -1) {
                this.SetFromDecimalHours (value);
                return;
            }

            int hours = 0, minutes = 0, sign = 1;
            if (value[0] == '-') {
                sign = -1;
                value = StringUtil.Nl (value, 1);
            }

            int i = value.IndexOf (':');
            if (i == -1)
                throw new QbErrorException (110, "This property must be in the format hours:minutes. The colon is required.");

            hours = Int32.Parse (StringUtil.V (value, 0, i));

            if (i + 1 < value.Length)
                minutes = Int32.Parse (StringUtil.Nl (value, i + 1));
            else
                hours = Int32.Parse (value);

            this.Value = ((60 * hours) + minutes) * sign;
            IsDurationFormat = true;
        }

        /// <summary>
        /// Converts fractional hours to whole minutes, rounding half up: "2.5" gives 150, and
        /// "0.01" gives 0.6 minutes, which rounds to 1. The sign is removed first so that "-0.5"
        /// still yields -30 even though its hour part is zero.
        /// </summary>
        internal void SetFromDecimalHours (String value)
        {
            value = value.Trim ();

            int hours = 0;
            double minutes = 0;
            int sign = 1;
            int digits = 0;

            if (value[0] == '-') {
                sign = -1;
                value = StringUtil.Nl (value, 1);
            }

            int i = value.IndexOf ('.');
            if (i == -1)
                hours = Int32.Parse (value);
            else {
                hours = Int32.Parse (StringUtil.V (value, 0, i));
                String fraction = StringUtil.Nl (value, i + 1);
                digits = fraction.Length;
                minutes  = Int32.Parse (fraction);
            }
         
            for( ; digits > 0; digits--)
                minutes /= 10;
            
            minutes *= 60;
            double remainder = minutes - (int)minutes;
            if (remainder >= 0.5)
                minutes += 1;
            Value = ((hours * 60) + (int)minutes) * sign;
            IsDurationFormat = true;
        }
        
        /// <summary>
        /// Reports the flag, so a value entered as a plain integer does not count.
        /// </summary>
        internal override bool IsMissing ()
        {
            return IsDurationFormat;
        }
        }
}
