/*
 * Supplies the mode routines for BlockTransformBase on top of one ProcessOneBlock, which
 * transforms buffer in place, and adds the final-block step with padding and CTS. Each chaining
 * routine loads iv into buffer, runs its loop and writes the register back into iv. The next
 * TransformBlock or TransformFinalBlock call therefore continues the same chain.
 * TransformFinalBlock pads ECB and CBC input, passes CFB and OFB data through unpadded, and sends
 * CTS to ProcessCtsFinal to flush the held-back tail.
 */
using System;
using System.Security.Cryptography;

namespace QuickBooksConnector
{
	abstract class CipherBlockTransform : BlockTransformBase
	{
		protected abstract void ProcessOneBlock ();

		// Constructors
		protected CipherBlockTransform (byte[] iv, int blockSize, int feedbackSize, CipherMode cipherMode, PaddingMode padding) : base (iv, blockSize, feedbackSize, cipherMode, padding)
		{
		}

		/// <summary>
		/// Each block is copied into buffer, transformed and copied out; the count must be a whole
		/// number of blocks, which TransformBlock and the padding step arrange.
		/// </summary>
		protected override void ProcessEcbBlocks (byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) 
		{
			while (inputCount > 0) 
			{
				System.Array.Copy (inputBuffer, inputOffset, buffer, 0, blockSizeBytes);
				inputOffset += blockSizeBytes;

				ProcessOneBlock ();

				// Copy to the output buffer
				System.Array.Copy (buffer, 0, outputBuffer, outputOffset, blockSizeBytes);
				outputOffset += blockSizeBytes;
				inputCount -= blockSizeBytes;
			}
		}

		/// <summary>
		/// Each plaintext block is XORed into the previous output before the block operation, which
		/// is the encrypt-direction order of CBC; buffer carries the previous output from block to
		/// block.
		/// </summary>
		protected override void ProcessCbcBlocks (byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) 
		{
			System.Array.Copy (iv, 0, buffer, 0, blockSizeBytes);

			while (inputCount > 0) 
			{
				// XOR with the feedback first
				for (int i=0; i < blockSizeBytes; i++)
				{
					buffer[i] = (byte)(buffer[i] ^ inputBuffer[inputOffset++]);
				}

				ProcessOneBlock ();

				// Copy to the output buffer
				System.Array.Copy (buffer, 0, outputBuffer, outputOffset, blockSizeBytes);
				outputOffset += blockSizeBytes;
				inputCount -= blockSizeBytes;
			}
			// Saving the last output as iv lets a later call chain on from this one; an empty
			// input leaves iv unchanged.
			System.Array.Copy (buffer, 0, iv, 0, blockSizeBytes);
		}

		/// <summary>
		/// The keystream is buffer itself, encrypted again for each block and never mixed with the
		/// data, so the output is data XOR keystream. A partial last block uses only the first
		/// bytes of its keystream block, and the next call starts from the block after it.
		/// </summary>
		protected override void ProcessOfbBlocks (byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) 
		{
			System.Array.Copy (iv, 0, buffer, 0, blockSizeBytes);

			while (inputCount > 0)
			{
				ProcessOneBlock ();

				int xorLength = Math.Min (inputCount, blockSizeBytes);
				for (int i = 0; i < xorLength; i++) 
				{
					outputBuffer [outputOffset++] = (byte)(buffer[i] ^ inputBuffer[inputOffset++]);
					inputCount--;
				}
			}
			System.Array.Copy (buffer, 0, iv, 0, blockSizeBytes);
		}

		/// <summary>
		/// Byte-wise OFB: each step encrypts the whole register and uses only the first byte.
		/// Example: with register bytes r0 to r15 and keystream byte k, the next register is r1 to
		/// r15 followed by k.
		/// </summary>
		protected override void ProcessOfb8BitBlocks (byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) 
		{
			System.Array.Copy (iv, 0, buffer, 0, blockSizeBytes);

			byte [] lastFeedback = new byte[blockSizeBytes];
			while (inputCount > 0) 
			{
				// The register is saved before ProcessOneBlock overwrites it, because the shift
				// needs its old bytes.
				System.Array.Copy (buffer, 0, lastFeedback, 0, blockSizeBytes);

				// Transform the feedback
				ProcessOneBlock ();

				// XOR the leftmost byte of the data
				outputBuffer [outputOffset++] = (byte)(buffer[0] ^ inputBuffer[inputOffset++]); 
				inputCount--;

				// Only byte 0 of the encrypted result is kept, as the last register byte; the copy
				// below fills bytes 0 to block-2 from the saved register.
				buffer[blockSizeBytes - 1] = buffer[0];

				// shift
				System.Array.Copy (lastFeedback, 1, buffer, 0, blockSizeBytes - 1);
			}

			System.Array.Copy (buffer, 0, iv, 0, blockSizeBytes);
		}

		/// <summary>
		/// Full-block CFB in the encrypt direction: each output byte is written back into buffer,
		/// so the ciphertext becomes the next register. On a partial last block only the leading
		/// bytes are replaced, and that mixed register is saved as iv.
		/// </summary>
		protected override void ProcessCfbBlocks (byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) 
		{
			System.Array.Copy (iv, 0, buffer, 0, blockSizeBytes);

			while (inputCount > 0) 
			{
				ProcessOneBlock ();

				int xorLength = Math.Min (inputCount, blockSizeBytes);
				for (int i = 0; i < xorLength; i++) 
				{
					byte current = (byte)(buffer[i] ^ inputBuffer[inputOffset++]);
					buffer[i] = current;
					outputBuffer [outputOffset++] = current;
					inputCount--;
				}
			}
			System.Array.Copy (buffer, 0, iv, 0, blockSizeBytes);
		}

		/// <summary>
		/// Replaces buffer with an array of exactly inputCount bytes when the size differs, so the
		/// register can keep a different size for later calls.
		/// </summary>
		protected override void ProcessSingleBlock (byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
		{
			// Resize the register if required
			if (buffer == null || buffer.Length != inputCount)
				buffer = new byte[inputCount];
			System.Array.Copy (input, inputOffset, buffer, 0, inputCount);

			// Transform
			ProcessOneBlock ();

			System.Array.Copy (buffer, 0, output, outputOffset, inputCount);
		}

		/// <summary>
		/// Finishes CTS by passing the data through ProcessCtsBlocks and encrypting the last two
		/// blocks, with the final one zero-filled. The two are emitted swapped, and the
		/// second-to-last is cut to the tail length. Example with 16-byte blocks and 40 bytes in
		/// all: 16 bytes go out normally and 24 stay buffered. The first buffered block gives C2,
		/// and the last 8 bytes, zero-filled, give C3. The result is the first 16 bytes, then C3,
		/// then the first 8 bytes of C2. Exactly 32 bytes gives the two blocks swapped.
		/// </summary>
		protected override byte[] ProcessCtsFinal(byte[] inputBuffer, int inputOffset, int inputCount) 
		{
			// This is sized before ProcessCtsBlocks changes bufferedCount, so it has room for
			// every pending byte.
			byte[] finalOutput = new byte[inputCount + bufferedCount];

			int remainderOut = ProcessCtsBlocks(inputBuffer, inputOffset, inputCount, finalOutput, 0);

			// Now finish it all up
			if(bufferedCount <= blockSizeBytes)
			{
				// A pending tail of one block or less, for example exactly 16 bytes of data in
				// all, leaves nothing to steal from and throws.
				throw new Exception("CTS require the plaintext to be longer than one block.");
			}
			else 
			{
				byte[] tmpOut = new byte[blockSizeBytes];
				// Encrypt the Cn-1 block (not yet padded)
				ProcessCbcBlocks(workBuffer, 0, blockSizeBytes, tmpOut, 0);
				// Then padd it
				for (int i = bufferedCount; i < workBuffer.Length; i++)
				{
					// The rest of the second block, from bufferedCount to the end of workBuffer,
					// is zero-filled before encryption.
					workBuffer[i] = 0;
				}
				// Encrypt the final padded block
				byte[] finalOutBlock = new byte[blockSizeBytes];
				// This CBC call chains on the iv that the previous call updated, so the final
				// block is combined with C2 from the example.
				ProcessCbcBlocks(workBuffer, blockSizeBytes, blockSizeBytes, finalOutBlock, 0);
				byte[] returnValue = new byte[remainderOut + bufferedCount];
				System.Array.Copy(finalOutput, 0, returnValue, 0, remainderOut);
				System.Array.Copy(finalOutBlock, 0, returnValue, remainderOut, finalOutBlock.Length);
				// Only bufferedCount minus one block bytes of the second-to-last output are kept,
				// so the output has the same length as the input.
				System.Array.Copy(tmpOut, 0, returnValue, remainderOut + finalOutBlock.Length, bufferedCount - blockSizeBytes);
				return returnValue;
			}
		}

		public override byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			if (inputOffset + inputCount > inputBuffer.Length)
				throw new Exception("Offset and length combination goes beyond bounds of array.");
			byte[] returnValue;
			if (passthroughMode)
			{
				byte[] output = new byte[inputCount];
				ProcessSingleBlock(inputBuffer, inputOffset, inputCount, output, 0);
				returnValue = output;
			}
			else 
			{
				if (mode == CipherMode.CTS)
				{
					returnValue = ProcessCtsFinal(inputBuffer, inputOffset, inputCount);
					return returnValue;
				}

				// The length of the trailing partial block, or 0 when the input is aligned.
				int paddingDifference = inputCount % blockSizeBytes;
				if (mode != CipherMode.CFB && mode != CipherMode.OFB) 
				{
					if (paddingDifference > 0 && padding == PaddingMode.None)
						throw new Exception("Length is not a multiple of InputBlockSize and Padding is set to None.");
					// Handle padding
					if (padding != PaddingMode.None)
					{
						// difference is always between 1 and a whole block, so aligned input gets
						// a full extra block of padding. For example, with PKCS7, 20 bytes become
						// 32 ending in twelve bytes of 12, and 32 bytes become 48 ending in
						// sixteen bytes of 16.
						int difference = (blockSizeBytes - paddingDifference);
						if (difference > 0) 
						{
							// Add padding
							byte[] bufferWithPadding = new byte[inputCount + difference];
							System.Array.Copy(inputBuffer, inputOffset, bufferWithPadding, 0, inputCount);

							// PKCS7 writes the count into every padding byte. ANSIX923 and
							// ISO10126 put the count only in the last byte and fill the rest with
							// zeros or random bytes. Zeros writes zeros throughout.
							byte paddingByte = 0;
							switch (padding) 
							{
								case PaddingMode.PKCS7:
								case PaddingMode.ANSIX923:
								case PaddingMode.ISO10126:
									paddingByte = (byte)difference;
									break;
								case PaddingMode.Zeros:
									paddingByte = 0;
									break;
							}

							// Random bytes are drawn on every padded call but used only for
							// ISO10126; i % block picks them by position within the block.
							byte[] randomBytes = CryptoRandom.GenerateRandomBytes(blockSizeBytes);
							byte current;
							for (int i = inputCount; i < inputCount + difference; i++) 
							{
								current = paddingByte;
								if (i < inputCount + (difference - 1)) 
								{
									if (padding == PaddingMode.ANSIX923)
										current = 0;
									if (padding == PaddingMode.ISO10126)
										current = randomBytes[i % blockSizeBytes];
								}
								bufferWithPadding[i] = current;
							}
							// From here the padded copy stands in for the caller's buffer, so the
							// offset is reset to 0.
							inputBuffer = bufferWithPadding;
							inputCount = inputCount + difference;
							inputOffset = 0;
						} 
					} // not None padding
				}
				// CFB and OFB skip padding and keep any length; the output matches the input
				// length after any padding.
				byte[] output = new byte[inputCount];
				ProcessBlocks(inputBuffer, inputOffset, inputCount, output, 0);
				returnValue = output;
			}
			return returnValue;
		}
	}
}
