/*
 * Bundles one buyer transfer record with its list of firearms.
 */
using System.Collections.Generic;

namespace TelvoLio.Models
{
    public class Disposition_Model
    {
        /// <summary>
        /// Both public fields start non-null, so callers can fill them directly.
        /// </summary>
        public FirearmTransferRecord Buyer = new FirearmTransferRecord();
        public List<TempFirearm_Model> Firearms = new List<TempFirearm_Model>();
    }
}
