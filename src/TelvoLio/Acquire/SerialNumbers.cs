using System;
using System.Collections.Generic;

namespace TelvoLio.Acquire
{
    /// <summary>
    /// A serial numbers collection with built-in duplicate checking.
    /// </summary>
    public sealed class SerialNumbers
    {
        /// <summary>
        /// Uses the default ordinal comparer, so serials differing only in case or surrounding
        /// spaces count as distinct entries.
        /// </summary>
        private readonly HashSet<System.String> _serialNumbers = new HashSet<System.String>();

        public SerialNumbers()
        {
        }

        /// <summary>
        /// Add a serial number to the collection.
        /// </summary>
        /// <returns>true if the serial number was added successfully (i.e. it was not a duplicate), false otherwise.</returns>
        public bool AddSerialNumber(string SerialNumber)
        {
            // A null serial is stored like any other value, so a second null returns false.
            if (!_serialNumbers.Contains(SerialNumber))
            {
                _serialNumbers.Add(SerialNumber);
                return true;
            }
            return false;
        }
    }
}
