/*
 * Builds and sends one HTML email from the public message field, which callers fill before calling
 * either SendMessage overload. Each call copies server, port, sender, recipients, subject and body
 * into new server, client and mail objects. The first overload attaches message.AttachmentPath;
 * the second attaches the product's XML and CSV logs from App.tempdir instead. Send errors go to a
 * message box rather than being thrown, so callers get no result back.
 */
using TelvoLio.Models;
using System;

namespace TelvoLio.Mail
{
    /// <summary>
    /// SMTP Mail
    /// </summary>
    public partial class SMTP
    {
        /// <summary>
        /// This is shared input for both overloads and is read on every send, so changes made
        /// between calls apply to the next send.
        /// </summary>
        public MailMessage_Model message = new MailMessage_Model();
        public SMTP()
        {

        }

        /// <summary>
        /// Send an Html Email
        /// </summary>
        public void SendMessage()
        {
            EASendMail.SmtpServer oServer = new EASendMail.SmtpServer(message.Server);
            EASendMail.SmtpClient oSmtp = new EASendMail.SmtpClient();
            EASendMail.SmtpMail oMail = new EASendMail.SmtpMail("TryIt");
            
            // Recipient and sender
            oMail.From = new EASendMail.MailAddress(message.From);
            oMail.To = new EASendMail.AddressCollection(message.To);

            // Email contents
            oMail.Subject = message.Subject;
            oMail.HtmlBody = message.HtmlBody;
            
            // Additional SMTP info
            oServer.Port = message.Port;
            // The sender address is also the SMTP login name, so From must name the account that
            // Password belongs to.
            oServer.User = message.From;
            oServer.Password = message.Password;
            // ConnectSSLAuto lets the library choose the secure connection mode instead of it
            // being fixed here.
            oServer.ConnectType = EASendMail.SmtpConnectType.ConnectSSLAuto;

            // Attach attachment
            try
            {
                // Any exception from attaching is swallowed, so the mail still goes out without
                // the attachment.
                oMail.AddAttachment(message.AttachmentPath);
            } catch
            {
                
            }

            // send mail
            try
            {
                // The wait cursor covers the blocking SendMail call.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                oSmtp.SendMail(oServer, oMail);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            } 
            catch (Exception ep) 
            { 
                // Failures are shown to the user instead of rethrown, so the caller cannot tell
                // whether the send succeeded.
                System.Windows.Forms.MessageBox.Show(ep.ToString(), "Mail Error"); 
            }
        }

        /// <summary>
        /// The Report flag is not read; calling this overload always attaches the product's log
        /// files. Product selects the file names, for example "TelvoLio_Log.xml" and
        /// "TelvoLio_Log.csv" in App.tempdir.
        /// </summary>
        public void SendMessage(bool Report, string Product = "TelvoLio")
        {
            EASendMail.SmtpServer oServer = new EASendMail.SmtpServer(message.Server);
            EASendMail.SmtpClient oSmtp = new EASendMail.SmtpClient();
            EASendMail.SmtpMail oMail = new EASendMail.SmtpMail("TryIt");

            // Recipient and sender
            oMail.From = new EASendMail.MailAddress(message.From);
            oMail.To = new EASendMail.AddressCollection(message.To);

            // Email contents
            oMail.Subject = message.Subject;
            oMail.HtmlBody = message.HtmlBody;

            // Additional SMTP info
            oServer.Port = message.Port;
            oServer.User = message.From;
            oServer.Password = message.Password;
            oServer.ConnectType = EASendMail.SmtpConnectType.ConnectSSLAuto;

            // Attach log file
            try
            {
                // Each log is checked for on its own, so a missing XML log does not stop the CSV
                // one. An exception from either is swallowed, and the mail is sent with whatever
                // was attached before it.
                if (System.IO.File.Exists(System.IO.Path.Combine(App.tempdir, string.Concat(Product, "_Log.xml"))))
                {
                    oMail.AddAttachment(System.IO.Path.Combine(App.tempdir, string.Concat(Product, "_Log.xml")));
                }
                if (System.IO.File.Exists(System.IO.Path.Combine(App.tempdir, string.Concat(Product, "_Log.csv"))))
                {
                    oMail.AddAttachment(System.IO.Path.Combine(App.tempdir, string.Concat(Product, "_Log.csv")));
                }
            } 
            catch 
            { 
                
            }

            // send mail
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                oSmtp.SendMail(oServer, oMail);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ep)
            {
                // As in the first overload, a failed send ends in a message box, not an exception.
                System.Windows.Forms.MessageBox.Show(ep.ToString(), "Mail Error");
            }
        }
    }
}
