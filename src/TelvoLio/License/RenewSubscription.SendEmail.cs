/*
 * Builds a message body from the renewal form's city, company, amount, quantity, plan, expiry and
 * total values, then mails it with a subject and a second body that embeds a transaction id.
 * SendEmail returns one stored flag when sending completes and another when anything throws.
 * Dispose sets FormDisposing before releasing components.
 */
using Singletons;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelvoLio.License
{
    public partial class RenewSubscription : DevComponents.DotNetBar.OfficeForm
    {
        #region Implmentation

        /// <summary>
        /// Joins resource strings with field values; the 132626 piece follows each value as a
        /// separator.
        /// </summary>
        private string BuildMessageBody()
        {
            string str1 = StringResources.GetString(236578) + StringResources.GetString(236651) + StringResources.GetString(236678) + cityNameBox.Text + StringResources.GetString(132626) + companyBox.Text + StringResources.GetString(236759) + StringResources.GetString(236578) + StringResources.GetString(236776) + StringResources.GetString(236678) + StringResources.GetString(236821) + StringResources.GetString(236848);
            string str2 = StringResources.GetString(236943);
            // decimal.ToString uses the current culture, so 12.5 may appear as "12,5"; num is
            // reused for quantity.
            decimal num = amountUpDown.Value;
            string str3 = str1 + str2 + num.ToString() + StringResources.GetString(132626);
            string str4 = StringResources.GetString(236980);
            num = quantityUpDown.Value;
            // The total comes from the amount field converted to double and formatted by resource
            // 8730; every occurrence of the 237054 text is stripped from the plan name.
            return str3 + str4 + num.ToString() + StringResources.GetString(132626)
                + StringResources.GetString(237017) + GetPlanName().Replace(StringResources.GetString(237054), "") + StringResources.GetString(132626)
                + StringResources.GetString(237073) + expiryBox.Text + StringResources.GetString(132626)
                + StringResources.GetString(237110) + string.Format(StringResources.GetString(8730), Convert.ToDouble(amount)) + StringResources.GetString(236759);
        }

        #endregion Implmentation

        #region Public Instance Operation/Method

        public bool SendEmail(string transID)
        {
            try
            {
                // A fresh SMTP object per call, so nothing carries between sends.
                TelvoLio.Mail.SMTP sMTP = new TelvoLio.Mail.SMTP();
                sMTP.message.IsBodyHtml = IntConstants.GetFlag(48852) != 0;

                sMTP.message.Subject = StringResources.GetString(237147);

                // A brace in transID makes string.Format throw FormatException, which the catch
                // below handles.
                sMTP.message.Body = string.Format(StringResources.GetString(237186) + transID + StringResources.GetString(237201));
                sMTP.message.HtmlBody = BuildMessageBody();
                sMTP.Send();
                return IntConstants.GetFlag(48856) != 0;
            }
            catch (Exception)
            {
                // Any exception from building or sending lands here.
                return IntConstants.GetFlag(48860) != 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                // Set only when disposing managed state with a non-null components container.
                this.FormDisposing = IntConstants.GetFlag(48864) != 0;
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Public Instance Operation/Method
    }
}
