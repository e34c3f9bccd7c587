/*
 * Keeps a private set of serial number strings and hands it, with each new value, to externally
 * held delegates that decide whether a second delegate is called.
 */
using System.Collections.Generic;


namespace TelvoLio.AssemblyAcquire
{
	public sealed class  SerialNumbers
	{
		
		private readonly HashSet<string> serialNumbers = new HashSet<string>();

		public SerialNumbers()
		{
		}
		public bool AddSerialNumber(string SerialNumber)
		{
			// The result on either branch comes from a table lookup compared with zero, not a
			// literal.
			if (!DataAccess.InstanceHolder29.Invoke(serialNumbers, SerialNumber))
			{
				DataAccess.InstanceHolder084.Invoke(serialNumbers, SerialNumber);
				return DataAccess.NumberTable.GetValue(60836) != 0;
			}
			return DataAccess.NumberTable.GetValue(60840) != 0;
		}
	}
}
