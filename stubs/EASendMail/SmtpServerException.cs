// Stand-in for EASendMail.SmtpServerException (SMTP component, not served here): the server refused the message.
using System;

namespace EASendMail
{
    public class SmtpServerException : Exception
    {
        public SmtpServerException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
