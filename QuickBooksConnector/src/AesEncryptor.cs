/*
 * Encrypts one 16-byte block at a time for the chaining routines in CipherBlockTransform, using
 * round keys that are expanded once from the key in the constructor.
 */
using System.Security.Cryptography;

namespace QuickBooksConnector 
{
	sealed class AesEncryptor : CipherBlockTransform 
	{
		private uint[] roundKeys = new uint[64];
		private int rounds = 10;

		// Constructors
		internal AesEncryptor (byte[] key, byte[] iv, CipherMode cipherMode, PaddingMode padding) : base (iv, 16, 16, cipherMode, padding)
		{
			// ExpandKey fills roundKeys, and its return value replaces the default of 10 as the
			// round count passed to EncryptBlock.
			rounds = AesKeyCore.ExpandKey (key, roundKeys, new uint[64]);
			reusable = true;
			multiBlockCapable = true;
		}

		protected override void ProcessOneBlock ()
		{
			AesKeyCore.EncryptBlock (buffer, roundKeys, rounds);
		}
	}
}
