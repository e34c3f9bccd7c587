/*
 * Wraps SymmetricAlgorithm properties in get and set methods, which subclasses such as AesCipher
 * call, and copies key and IV arrays as they come in. It also overrides Mode so that CTS can be
 * stored.
 */
using System.Security.Cryptography;

namespace QuickBooksConnector
{
	abstract class SymmetricCipherBase : SymmetricAlgorithm
	{
		public virtual int GetKeySize()
		{
			int returnValue = KeySize;
			return returnValue;
		}

		public virtual void SetKeySize(int value)
		{
			KeySize = value;
		}

		public virtual int GetBlockSize()
		{
			int returnValue = BlockSize;
			return returnValue;
		}

		public virtual void SetBlockSize(int value)
		{
			BlockSize = value;
		}

		public virtual int GetFeedbackSize()
		{
			int returnValue = FeedbackSize;
			return returnValue;
		}

		public virtual void SetFeedbackSize(int value)
		{
			FeedbackSize = value;
		}

		public virtual byte[] GetIV()
		{
			byte[] returnValue = IV;
			return returnValue;
		}

		public virtual void SetIV(byte[] value)
		{
			// Cloning keeps the stored IV separate from the caller's array; a null value throws
			// here, before the base property is reached.
			IV = (byte[])value.Clone ();
		}

		public virtual byte[] GetKey()
		{
			byte[] returnValue = Key;
			return returnValue;
		}

		public virtual void SetKey(byte[] value)
		{
			// As with the IV, the key is stored as a copy of the caller's array.
			Key = (byte[])value.Clone ();
		}

        public override System.Security.Cryptography.CipherMode Mode
        {
            get
            {
                CipherMode returnValue = base.Mode;
                return returnValue; 
            }
            set
            {
                // A defined mode from CBC through CTS is written straight to ModeValue, which
                // skips the base setter and its check and so lets CTS through. Any other value
                // goes to base.Mode first and is stored in ModeValue only if that call returns.
                if (value != CipherMode.CTS && (value < CipherMode.CBC || value > CipherMode.CFB))
                    base.Mode = value;
                ModeValue = value;
            }
        }
	}
}
