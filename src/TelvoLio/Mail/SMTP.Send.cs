namespace TelvoLio.Mail
{
    /// <summary>The sends and settings the program's mail callers use (written from their calls), on top of SendMessage.</summary>
    public partial class SMTP
    {
        /// <summary>Whether the mail server is asked for a secure connection; SendMessage always asks for one when the server offers it.</summary>
        public bool TLS { get; set; }

        public void Send()
        {
            SendMessage();
        }

        public void SendEmail()
        {
            SendMessage();
        }

        /// <summary>The message goes out as one mail to all its recipients.</summary>
        public void SendNoSplit()
        {
            SendMessage();
        }

        /// <summary>A part of the message by its name: Subject, Message (the body) or AddressTo (the recipients).</summary>
        public void Set(string name, string value)
        {
            switch (name)
            {
                case "Subject":
                    message.Subject = value;
                    break;
                case "Message":
                    message.Body = value;
                    break;
                case "AddressTo":
                    message.To = value;
                    break;
            }
        }
    }
}
