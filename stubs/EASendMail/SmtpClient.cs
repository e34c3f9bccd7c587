// Stand-in for EASendMail.SmtpClient (SMTP component, not served here): sends a SmtpMail through
// System.Net.Mail.SmtpClient, with TLS for every connect type but ConnectNormal.
using System.Net;

namespace EASendMail
{
    public class SmtpClient
    {
        public void SendMail(SmtpServer server, SmtpMail mail)
        {
            using (System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage())
            {
                if (mail.From != null)
                    message.From = mail.From.ToNet();
                foreach (MailAddress address in mail.To)
                    message.To.Add(address.ToNet());
                foreach (MailAddress address in mail.Cc)
                    message.CC.Add(address.ToNet());
                foreach (MailAddress address in mail.Bcc)
                    message.Bcc.Add(address.ToNet());
                message.Subject = mail.Subject;
                message.Body = mail.TextBody;
                message.IsBodyHtml = mail.IsHTML;
                message.DeliveryNotificationOptions = (System.Net.Mail.DeliveryNotificationOptions)(int)mail.DeliveryNotification;
                foreach (string file in mail.Attachments)
                    message.Attachments.Add(new System.Net.Mail.Attachment(file));

                using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(server.Server, server.Port))
                {
                    client.EnableSsl = server.ConnectType != SmtpConnectType.ConnectNormal;
                    if (!string.IsNullOrEmpty(server.User))
                        client.Credentials = new NetworkCredential(server.User, server.Password);
                    try
                    {
                        client.Send(message);
                    }
                    catch (System.Net.Mail.SmtpException e)
                    {
                        throw new SmtpServerException(e.Message, e);
                    }
                }
            }
        }
    }
}
