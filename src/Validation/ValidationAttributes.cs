/*
 * Defines DataAnnotations attributes for payment and FFL license fields. FflNumberAttribute reads,
 * by reflection, the property of the validated object named in its constructor, and checks the
 * license only when that property holds "chkIsFFL". It rejects numbers made only of 1s, then opens
 * a modal lookup form and accepts the license only if the form reports an unexpired date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Validation
{
    internal sealed class PaymentTypeAttribute : ValidationAttribute
    {
        private string paymentType;
        public PaymentTypeAttribute(string PaymentType)
        {
            this.paymentType = PaymentType;
        }
    }

    internal sealed class FflNumberAttribute : ValidationAttribute
    {
        private string isffl;
        public FflNumberAttribute(string IsFFL)
        {
            this.isffl = IsFFL;
        }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            ValidationResult retVal = ValidationResult.Success;
            string stringValue = (string)value;
            // The constructor argument is a property name on the validated object, resolved at
            // each validation.
            PropertyInfo isFFLProperty = validationContext.ObjectType.GetProperty(isffl);
            if (isFFLProperty == null) throw new Exception("Supplied value for isffl could not be found.");
            string isFFL = (string)isFFLProperty.GetValue(validationContext.ObjectInstance);
            if (isFFL == "chkIsFFL")
            {
                Regex regularExpressionCheck = new Regex("^(1)+$");
                if (regularExpressionCheck.IsMatch(stringValue))
                    retVal = new ValidationResult("Please enter more than one digit in the FFL License Number Field");
                // Runs even after the all-ones check fails, so its message replaces the earlier
                // one.
                if (!CheckFFLNumber(stringValue))
                    retVal = new ValidationResult("FFL License does not meet requirements, please verify the license and try resubmitting.");
            }
            return retVal;
        }
        private bool CheckFFLNumber(string FFLNumber)
        {
            bool flag = false;
            TelvoLio.Tools.CheckFFLNumber frmCheckFFLNumber = new TelvoLio.Tools.CheckFFLNumber();
            try
            {
                frmCheckFFLNumber.FFLNumber = FFLNumber;
                DialogResult response = frmCheckFFLNumber.ShowDialog();
                // An empty ExpDate leaves flag false; any other value must parse as a date or
                // Convert throws.
                if (frmCheckFFLNumber.ExpDate != "")
                {
                    // A license expiring today still passes, since the date is compared with
                    // today's date at midnight.
                    if (Convert.ToDateTime(frmCheckFFLNumber.ExpDate) >= DateTime.Now.Date)
                    { flag = true; }
                } // end if
            }
            finally
            {
                if (frmCheckFFLNumber != null)
                    frmCheckFFLNumber.Dispose();
            }
            return flag;
        }
    } // end class FflNumberAttribute
} // end namespace Validation
