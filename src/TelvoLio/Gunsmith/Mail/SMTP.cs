/*
 * Sends one email through SmtpClient. SetWOVariables fills the server, port, sender and login from
 * the Gunsmith database, and the caller sets the recipient, subject, body, HTML flag and optional
 * attachment path through properties. SendMessage reads the properties as they stand when it is
 * called, so SetWOVariables or manual assignments must come first. SendMessage then builds the
 * client and message, sends, shows any send failure in a message box and disposes both.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using TelvoLio.Utility;

namespace TelvoLio.Gunsmith.Mail
{
    public class SMTP
    {
        private string body;
        private string attachment;
        private bool html;
        private string server = string.Empty;
        private Int32 port = EmbeddedResources.EmbeddedDataReader.ReadInt32(1952);
        private string from = string.Empty;
        private string to = string.Empty;
        private string subject = string.Empty;
        private string username = string.Empty;
        private string password = string.Empty;
        /// <summary>
        /// Opened when the object is constructed; SetWOVariables is its only user here.
        /// </summary>
        private DBConnect dbc = new DBConnect(DBConfig.Gunsmith);

        public SMTP()
        {

        }

        #region Public Properties

        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        public Int32 Port
        {
            get { return port; }
            set { port = value; }
        }

        public string From
        {
            get { return from; }
            set { from = value; }
        }

        public string To
        {
            get { return to; }
            set { to = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string Body
        {
            get { return body; }
            set { body = value; }
        }

        public string Attachment
        {
            get { return attachment; }
            set { attachment = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public bool Html
        {
            get { return html; }
            set { html = value; }
        }

        #endregion Public Properties

        #region Public Methods

        public void SetWOVariables()
        {
            Username = Elec5.GetParameter(dbc, DBConfig.UserName);
            // The stored password is passed through Crypto.Decrypt before use, so the property
            // holds the value given to NetworkCredential.
            Password = Crypto.Decrypt(Elec5.GetParameter(dbc, DBConfig.Password));
            Server = Elec5.GetParameter(dbc, DBConfig.Host);
            // Convert.ToInt32 returns 0 for a null parameter and throws FormatException for
            // non-numeric text; the exception reaches the caller.
            Port = Convert.ToInt32(Elec5.GetParameter(dbc, DBConfig.Port));
            From = Elec5.GetParameter(dbc, DBConfig.From);
        }

        public void SendMessage()
        {
            // These ServicePointManager settings are static and apply to the whole process, not
            // just this client.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
            SmtpClient client = new SmtpClient(Server, Port);

            // Credentials are set only when both username and password are non-empty, and then over
            // SSL; otherwise the client sends without logging in.
            if (!String.IsNullOrEmpty(Username))
            {
                if (!String.IsNullOrEmpty(Password))
                {
                    client.EnableSsl = true;
                    client.Credentials = new NetworkCredential(Username, Password);
                }
            }

            // MailMessage is built before the try block, so an empty or malformed From or To
            // throws to the caller instead of reaching the message box.
            MailMessage message = new MailMessage(From, To);
            message.IsBodyHtml = Html;
            message.Subject = Subject;
            message.Body = Body;

            if (!String.IsNullOrEmpty(Attachment))
            {
                Attachment attach = new Attachment(Attachment);
                message.Attachments.Add(attach);
            }

            try
            {
                client.Send(message);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller returns normally whether or not the
                // send succeeded.
                MessageBox.Show(ex.Message, "Something Went Wrong!", MessageBoxButtons.OK);
            }
            finally
            {
                // Disposing the message also releases any attachment file it opened.
                message.Dispose();
                client.Dispose();
            }

        }

        #endregion Public Methods


    }
}
