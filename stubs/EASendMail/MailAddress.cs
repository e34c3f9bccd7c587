// Stand-in for EASendMail.MailAddress (SMTP component, not served here): an address with an optional display name.
namespace EASendMail
{
    public class MailAddress
    {
        public MailAddress(string address)
        {
            Address = address;
        }

        public MailAddress(string address, string name) : this(address)
        {
            Name = name;
        }

        public string Address { get; set; }

        public string Name { get; set; }

        internal System.Net.Mail.MailAddress ToNet()
        {
            return string.IsNullOrEmpty(Name) ? new System.Net.Mail.MailAddress(Address) : new System.Net.Mail.MailAddress(Address, Name);
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? Address : Name + " <" + Address + ">";
        }
    }
}
