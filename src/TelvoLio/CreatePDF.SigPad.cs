using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio
{
    public partial class CreatePDF
    {
        /// <summary>
        /// The firearm manager's printout of a form for the signature pad: the 4473 of the form with its firearms, which
        /// create4473Form makes from the same values.
        /// </summary>
        public void SingleSigPadPage(F4473 f4473, List<TempFirearm_Model> firearms, bool signed, bool nfa)
        {
            create4473Form(f4473, firearms, signed, nfa);
        }
    }
}
