// Stand-in for EASendMail.AddressCollection (SMTP component, not served here): recipients, which may be given as
// one text of addresses separated by commas or semicolons.
using System;
using System.Collections.ObjectModel;

namespace EASendMail
{
    public class AddressCollection : Collection<MailAddress>
    {
        public AddressCollection()
        {
        }

        public AddressCollection(string addresses)
        {
            foreach (string address in (addresses ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (address.Trim().Length > 0)
                    Add(new MailAddress(address.Trim()));
            }
        }
    }
}
