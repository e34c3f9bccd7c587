/*
 * Resets the purchase form's inputs, cleans file names, and builds and sends a plain-text email
 * that carries a module license. SendEmail fills the subject and body from form fields and
 * instance values, then sends through SMTP, and reports failure as false rather than throwing.
 */
using DevComponents.DotNetBar;
using TelvoLio.Mail;
using TelvoLio.Utility;
using System;
using System.IO;

#nullable disable
namespace TelvoLio.License;

public partial class PurchaseModule : OfficeForm
{
    /// <summary>
    /// Each combo box gets SelectedIndex -1 and then empty Text, so neither a chosen item nor typed
    /// text remains.
    /// </summary>
    private void InitializeFields()
    {
        cbb5bacb8e59d4497b8ff21bab02ec6cf.Text = string.Empty;
        cee44626786c5b1204db373cb05d052c3.Text = string.Empty;
        c1a85aa17bdf9193e0351e2994a2c12f3.SelectedIndex = -1;
        c1a85aa17bdf9193e0351e2994a2c12f3.Text = string.Empty;
        cdb3710abc1edd6732ac0a285eb987ed3.SelectedIndex = -1;
        cdb3710abc1edd6732ac0a285eb987ed3.Text = string.Empty;
        cf54d53f9d9217ede09e30992165ab676.Text = string.Empty;
        c9429912c39018be6b6bceaa32f24e419.Text = string.Empty;
        c6c8196d1fe61400a1f31608987eb5cb9.SelectedIndex = -1;
        c6c8196d1fe61400a1f31608987eb5cb9.Text = string.Empty;
        cdc7bb1c0d21603971b3e6fa2b5ab819d.SelectedIndex = -1;
        cdc7bb1c0d21603971b3e6fa2b5ab819d.Text = string.Empty;
        ce767a3fbc46546ac9b997429e22b3ba3.Text = string.Empty;
        // The card image goes back to the Unknown picture and is hidden until it is set again.
        ce9d476c9b9c5c7631533896fe06566b8.Image = BillingUtility.CardShield.Unknown;
        ce9d476c9b9c5c7631533896fe06566b8.Visible = false;
    }

    /// <summary>
    ///  Removes illegal chars &amp; length limit
    ///  Replaces quotation marks with backquote.
    /// </summary>
    /// <param name="filename">The filename you want to clean up</param>
    /// <returns>
    ///  Returns the filename after it has been cleaned
    /// </returns>
    public static string CleanFileName(string filename)
    {
        var result = filename;
        // The double quote is swapped for a backquote first, because on Windows it counts as an
        // invalid character and would otherwise be dropped.
        result = result.Replace("\"", "`");
        // Splitting on every invalid character and joining the pieces removes those characters, so
        // "a:b?c" becomes "abc".
        result = string.Concat(result.Split(Path.GetInvalidFileNameChars(), StringSplitOptions.None));
        // Longer results keep only their first 125 characters.
        if (result.Length > 125)
        {
            result = result.Substring(0, 125);
        }

        return result;
    }

    private string CreateEmailBody(string moduleLicense)
    {
        // The values are joined without separators, apart from the product label and the license
        // line. Math.Round uses its default midpoint rule, so 2.5 becomes 2.
        return $"{cf54d53f9d9217ede09e30992165ab676.Text}{cc457a407c7840ed7b422b6a773bdf3e8.CompanyName}{cc457a407c7840ed7b422b6a773bdf3e8.ContactName}{cc457a407c7840ed7b422b6a773bdf3e8.Email}{"FOR PRODUCT:"}{ce2f7d8424ad47aaa26de392f89d96dc7}{string.Format("{0}", Math.Round(ce7eec58bf361ccc50c121272329698a2))}{"\nMODULE LICENSE: "}{moduleLicense}";
    }

    public bool SendEmail(string results, string moduleLicense)
    {
        try
        {
            var sMTP = new SMTP();
            sMTP.message.IsBodyHtml = false;
            sMTP.message.Subject = $"{results}{ce2f7d8424ad47aaa26de392f89d96dc7}";
            sMTP.message.Body = CreateEmailBody(moduleLicense);
            sMTP.SendEmail();
            return true;
        }
        catch
        {
            // Any exception, including one from building the body, ends up here.
            return false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && c7fed4e81fe6d7b9524e7618ccf44cfdd != null)
        {
            // FormDisposing is set before the component is disposed. base.Dispose runs in every
            // case.
            FormDisposing = true;
            c7fed4e81fe6d7b9524e7618ccf44cfdd.Dispose();
        }

        base.Dispose(disposing);
    }
}
