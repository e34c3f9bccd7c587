// Stand-in for EASendMail.SmtpMail (SMTP component, not served here): one message; the licence code given to the
// constructor is kept but unused, since System.Net.Mail sends the message.
using System.Collections.Generic;

namespace EASendMail
{
    public class SmtpMail
    {
        private readonly List<string> attachments = new List<string>();

        public SmtpMail(string licenseCode)
        {
            LicenseCode = licenseCode;
            Reset();
        }

        public string LicenseCode { get; private set; }

        public MailAddress From { get; set; }

        public AddressCollection To { get; set; }

        public AddressCollection Cc { get; set; }

        public AddressCollection Bcc { get; set; }

        public string Subject { get; set; }

        public string TextBody { get; set; }

        /// <summary>Setting this makes the message HTML.</summary>
        public string HtmlBody
        {
            get { return IsHTML ? TextBody : null; }
            set
            {
                TextBody = value;
                IsHTML = true;
            }
        }

        public bool IsHTML { get; set; }

        public DeliveryNotificationOptions DeliveryNotification { get; set; }

        public IList<string> Attachments
        {
            get { return attachments.AsReadOnly(); }
        }

        /// <summary>Clears every field of the message.</summary>
        public void Reset()
        {
            From = null;
            To = new AddressCollection();
            Cc = new AddressCollection();
            Bcc = new AddressCollection();
            Subject = string.Empty;
            TextBody = string.Empty;
            IsHTML = false;
            DeliveryNotification = DeliveryNotificationOptions.None;
            attachments.Clear();
        }

        public void AddAttachment(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
                throw new System.IO.FileNotFoundException("The attachment does not exist.", fileName);
            attachments.Add(fileName);
        }
    }
}
