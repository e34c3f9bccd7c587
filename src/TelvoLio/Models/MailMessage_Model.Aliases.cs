namespace TelvoLio.Models
{
    /// <summary>The names the mail senders use for a message's values.</summary>
    public partial class MailMessage_Model
    {
        public string Server { get { return Mail_Server; } set { Mail_Server = value; } }
        public int Port { get { return Mail_Port; } set { Mail_Port = value; } }
        public string From { get { return Mail_From; } set { Mail_From = value; } }
        public string Password { get { return Mail_Pass; } set { Mail_Pass = value; } }
        public string To { get { return Mail_To; } set { Mail_To = value; } }
        public string Subject { get { return Mail_Subject; } set { Mail_Subject = value; } }
        public string AttachmentPath { get { return Mail_Attachment; } set { Mail_Attachment = value; } }
        public string Body { get { return Mail_Body; } set { Mail_Body = value; } }
        public string HtmlBody { get { return Mail_Body; } set { Mail_Body = value; } }
        public bool IsBodyHtml { get { return Mail_Format; } set { Mail_Format = value; } }
    }
}
