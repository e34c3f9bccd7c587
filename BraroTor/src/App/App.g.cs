namespace App
{

    internal static class StringEncryptor
    {

        private static readonly string Passphrase = StringResources.Get(4729);

        private static readonly string SaltText = StringResources.Get(4746);

        private static readonly string VectorText = StringResources.Get(4763);

        public static string Encrypt(string plainText)
        {
            byte[] a = ValidationRules.Invoke(Timber.Create(), plainText);
            byte[] b = Cookie.Invoke(Marker080.Create(Passphrase, ValidationRules.Invoke(Seal.Create(), SaltText)), IntegerConstants.Get(628));

            System.Security.Cryptography.RijndaelManaged o = Summit.Create();
            CipherModeSetter.Invoke(o, (System.Security.Cryptography.CipherMode)IntegerConstants.Get(632));
            Marker090.Invoke(o, (System.Security.Cryptography.PaddingMode)IntegerConstants.Get(636));
            System.Security.Cryptography.RijndaelManaged c = o;

            System.Security.Cryptography.ICryptoTransform d = Marker021.Invoke(c, b, ValidationRules.Invoke(Seal.Create(), VectorText));
            byte[] e;
            System.IO.MemoryStream f = Ticket.Create();
            try
            {
                System.Security.Cryptography.CryptoStream g = Ledger.Create(f, d, (System.Security.Cryptography.CryptoStreamMode)IntegerConstants.Get(640));
                try
                {
                    BytesWriter.Invoke(g, a, IntegerConstants.Get(644), a.Length);
                    Marker060.Invoke(g);
                    e = Gateway.Invoke(f);
                    Marker003.Invoke(g);
                }
                finally
                {
                    if (g != null)
                        Harbor.Invoke(g);
                }

                Marker003.Invoke(f);
            }
            finally
            {
                if (f != null)
                    Harbor.Invoke(f);
            }


            return Handle.Create(e);
        }

        public static string Decrypt(string cipherText)
        {
            byte[] a = Marker038.Create(cipherText);
            byte[] b = Cookie.Invoke(Marker080.Create(Passphrase, ValidationRules.Invoke(Seal.Create(), SaltText)), IntegerConstants.Get(648));
            System.Security.Cryptography.RijndaelManaged k = Summit.Create();
            CipherModeSetter.Invoke(k, (System.Security.Cryptography.CipherMode)IntegerConstants.Get(652));
            Marker090.Invoke(k, (System.Security.Cryptography.PaddingMode)IntegerConstants.Get(656));
            System.Security.Cryptography.RijndaelManaged c = k;
            System.Security.Cryptography.ICryptoTransform d = Cedar.Invoke(c, b, ValidationRules.Invoke(Seal.Create(), VectorText));
            System.IO.MemoryStream e = TextFormatter.Create(a);
            System.Security.Cryptography.CryptoStream f = Ledger.Create(e, d, (System.Security.Cryptography.CryptoStreamMode)IntegerConstants.Get(660));
            byte[] g = new byte[a.Length];
            int h = Hollow2.Invoke(f, g, IntegerConstants.Get(664), g.Length);
            Marker003.Invoke(e);
            Marker003.Invoke(f);

            return Ember2.Invoke(Marker025.Invoke(Timber.Create(), g, IntegerConstants.Get(668), h), ServiceLocator.Create(StringResources.Get(4726)));
        }
    }
}
