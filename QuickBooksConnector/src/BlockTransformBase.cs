/*
 * Implements ICryptoTransform for block ciphers by holding the settings, a one-block working
 * register and a private copy of the chaining IV. Subclasses supply one routine per cipher mode.
 * TransformBlock checks bounds, trims block modes to whole blocks and dispatches through
 * ProcessBlocks. CTS instead goes through ProcessCtsBlocks, which holds up to two blocks of data
 * in workBuffer across calls for the final step. The mode routines write their last register back
 * into iv, so consecutive calls continue one chain. Dispose only sets a flag.
 */
using System;
using System.Security.Cryptography;

namespace QuickBooksConnector
{
	abstract class BlockTransformBase : ICryptoTransform, IDisposable
	{
		protected bool reusable = false;
		protected bool multiBlockCapable = false;
		protected int blockSizeBytes = 0;
		protected int feedbackSizeBytes = 0;

		/// <summary>
		/// The one-block register that subclasses transform in place with each block operation.
		/// </summary>
		protected byte[] buffer = null;

		protected byte[] iv = null;
		protected CipherMode mode = CipherMode.ECB;
		protected PaddingMode padding = PaddingMode.None;

		/// <summary>
		/// When true, TransformBlock and the final step hand the whole input to ProcessSingleBlock,
		/// with no mode or block-size handling.
		/// </summary>
		protected bool passthroughMode = false;

		public abstract byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount);
		protected abstract void ProcessEcbBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
		protected abstract void ProcessCbcBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
		protected abstract void ProcessOfbBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
		protected abstract void ProcessOfb8BitBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
		protected abstract void ProcessCfbBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
		protected abstract void ProcessSingleBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset);
		protected abstract byte[] ProcessCtsFinal(byte[] input, int inputOffset, int inputCount);

		// Working variables
		protected byte[] workBuffer = null;
		/// <summary>
		/// Count of CTS bytes held in workBuffer and waiting for the final call; it is never more
		/// than two blocks.
		/// </summary>
		protected int bufferedCount = 0;
		/// <summary>
		/// Feedback width in bits, checked by the OFB branch: 0 or a full block selects block OFB,
		/// and 8 selects byte-wise OFB.
		/// </summary>
		protected int feedbackBits = 0;

		private bool disposed = false;

		// Constructors
		protected BlockTransformBase (byte[] iv, int blockSize, int feedbackSize, CipherMode cipherMode, PaddingMode padding)
		{
			this.blockSizeBytes = blockSize;
			this.feedbackSizeBytes = feedbackSize;
			this.mode = cipherMode;
			this.padding = padding;

			// The IV is cloned so that chaining updates do not write into the caller's array.
			this.iv = (iv != null) ? (byte[])iv.Clone() : null;
			this.buffer = new byte[blockSizeBytes];

			// Working registers
			workBuffer = new byte[blockSizeBytes * 2];
			bufferedCount = 0;
			feedbackBits = 0;
		}

		public virtual bool IsReusable()
		{
			bool returnValue = reusable;
			return returnValue;
		}

		public virtual bool IsMultiBlock()
		{
			bool returnValue = multiBlockCapable;
			return returnValue;
		}

		public virtual int GetBlockSizeBytes()
		{
			int returnValue = blockSizeBytes;
			return returnValue;
		}

		public virtual int GetFeedbackSizeBytes()
		{
			int returnValue = feedbackSizeBytes;
			return returnValue;
		}

		public virtual bool CanReuseTransform
		{
			get
			{
				bool returnValue = IsReusable();
				return returnValue;
			}
		}

		public virtual bool CanTransformMultipleBlocks
		{
			get
			{
				bool returnValue = IsMultiBlock();
				return returnValue;
			}
		}

		public virtual int InputBlockSize 
		{
			get 
			{
				int returnValue = GetBlockSizeBytes();
				return returnValue;
			}
		}
    
		/// <summary>
		/// Reports the feedback size as the output block size; with the 16 and 16 that AesEncryptor
		/// passes, both are 16.
		/// </summary>
		public virtual int OutputBlockSize
		{
			get 
			{
				int returnValue = GetFeedbackSizeBytes();
				return returnValue;
			}
		}

		// Destruction
		protected virtual void ReleaseResources (bool disposing)
		{
			// A second disposal, including the finalizer running after Dispose, returns here
			// without doing anything.
			if (disposed) return;

			// Mark as Disposed
			disposed = true;
		}

		~BlockTransformBase ()
		{
			ReleaseResources (false);
		}

		public void Dispose ()
		{
			ReleaseResources (true);
		}

		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			int returnValue;
			// Bounds are checked before dispatch, and the output check uses the untrimmed
			// inputCount, so the output needs room for the full length.
			if (inputOffset + inputCount > inputBuffer.Length)
				throw new Exception("Input offset and length combination goes beyond bounds of array.");
			if (outputOffset + inputCount > outputBuffer.Length)
				throw new Exception("Output offset and length combination goes beyond bounds of array.");

			if (passthroughMode) 
			{
				// Passthrough reports every input byte as consumed.
				ProcessSingleBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
				returnValue = inputCount;
			}
			else 
			{
				// Always transform multiple of input block size
				if (mode != CipherMode.CFB && mode != CipherMode.OFB)
					inputCount = (inputCount / blockSizeBytes) * blockSizeBytes;

				// For ECB, CBC and CTS the count was just cut to whole blocks, for example 40
				// bytes with a 16-byte block become 32, and the dropped bytes are not transformed.
				// CFB and OFB take any length.
				returnValue = ProcessBlocks(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
			}
			return returnValue;
		}

		public int ProcessBlocks(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			int returnValue;
			switch (this.mode) 
			{
				case CipherMode.ECB:
					ProcessEcbBlocks(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
					break;
				case CipherMode.CBC:
					ProcessCbcBlocks(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
					break;
				case CipherMode.OFB:
					// Any feedback width other than 0, a full block or 8 bits throws here.
					if (feedbackBits == 0 || feedbackBits == blockSizeBytes * 8)
						ProcessOfbBlocks(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
					else if (feedbackBits == 8)
						ProcessOfb8BitBlocks(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
					else
						throw new Exception(feedbackBits + "-bit OFB is not supported.");
					break;
				case CipherMode.CFB:
					ProcessCfbBlocks(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
					break;
				case CipherMode.CTS:
					// CTS returns the number of bytes actually written, which is less than
					// inputCount when data is held back; the other modes report inputCount.
					returnValue = ProcessCtsBlocks(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
					return returnValue;
			}
			returnValue = inputCount;
			return returnValue;
		}

		/// <summary>
		/// Encrypts with CBC the longest whole-block prefix that still leaves at most two blocks
		/// pending, and keeps the rest in workBuffer for ProcessCtsFinal. Example with 16-byte
		/// blocks and nothing buffered: 40 bytes in gives 40 &gt; 32, so 16 bytes are encrypted and
		/// 24 stay buffered. With 32 bytes in, nothing is encrypted and all 32 are buffered.
		/// </summary>
		protected int ProcessCtsBlocks(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
		{
			int returnValue = 0;
			while (bufferedCount + inputCount - returnValue > 2 * blockSizeBytes) 
			{
				returnValue += blockSizeBytes;
			}
			if (returnValue > 0) 
			{
				// Buffered bytes go first, so the CBC pass sees the data in the order it arrived.
				byte[] workTransBuff = new byte[bufferedCount + inputCount];
				System.Array.Copy(workBuffer, 0, workTransBuff, 0, bufferedCount);
				System.Array.Copy(input, inputOffset, workTransBuff, bufferedCount, inputCount);
				this.ProcessCbcBlocks(workTransBuff, 0, returnValue, output, outputOffset);
				bufferedCount = workTransBuff.Length - returnValue;
				// The unprocessed tail moves back into workBuffer; it fits because the loop
				// stopped once at most two blocks remained.
				System.Array.Copy(workTransBuff, returnValue, workBuffer, 0, bufferedCount);
			} 
			else 
			{
				// Here the combined total is at most two blocks, so appending into the two-block
				// workBuffer stays in range.
				System.Array.Copy(input, inputOffset, workBuffer, bufferedCount, inputCount);
				bufferedCount += inputCount;
			}
			return returnValue;
		}
	}
}
