/*
 * Sets up a symmetric algorithm with 128-bit blocks, keys of 128 to 256 bits in 64-bit steps, and
 * defaults of a 256-bit key, CBC mode and no padding. It hands out the Aes encryptor and decryptor
 * transforms, built from the current mode and padding. GenerateKey and GenerateIV draw bytes from
 * CryptoRandom and store copies through the base SetKey and SetIV.
 */
using System.Security.Cryptography;

namespace QuickBooksConnector
{
	class AesCipher : SymmetricCipherBase
	{
		public AesCipher()
		{
			LegalKeySizesValue = new KeySizes[] 
			{
				new KeySizes(128, 256, 64)
			};
			LegalBlockSizesValue = new KeySizes[]  
			{
				new KeySizes(128, 128, 0)
			};

			BlockSizeValue = 128;
			FeedbackSizeValue = 128;
			KeySizeValue = 256;
			ModeValue = CipherMode.CBC;
			PaddingValue = PaddingMode.None;
		}

		public override void GenerateKey()
		{
			// KeySizeValue is in bits, so the default of 256 gives a 32-byte key.
			SetKey (CryptoRandom.GenerateRandomBytes (KeySizeValue / 8));
		}

		public override void GenerateIV()
		{
			// The IV length comes from the feedback size: 128 bits gives 16 bytes, one block.
			SetIV (CryptoRandom.GenerateRandomBytes (FeedbackSizeValue / 8));
		}

		/*
		 * Create a Rijndael decryptor object with the specified key and IV. 
		 */
		public override ICryptoTransform CreateDecryptor(byte[] key, byte[] iv)
		{               
			// Mode and padding are passed by value when the transform is made, so a later change
			// to Mode does not affect transforms already handed out.
			ICryptoTransform decryptor = new AesDecryptor(key, iv, ModeValue, PaddingValue);
			return decryptor;
		}

		/*
		 * Create a Rijndael encryptor object with the specified key and IV. 
		 */
		public override ICryptoTransform CreateEncryptor(byte[] key, byte[] iv)
		{               
			ICryptoTransform encryptor = new AesEncryptor(key, iv, ModeValue, PaddingValue);
			return encryptor;
		}
	}
}
