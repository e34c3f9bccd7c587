using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio
{
    /// <summary>The 4473 form as the state check windows ask for it (written from their callers).</summary>
    public partial class CreatePDF
    {
        /// <summary>Makes the signed 4473 form of the record (create4473Form); the program's 4473 form has no bar or QR codes to show.</summary>
        public void CreateForm4473PDF(F4473 f4473, List<TempFirearm_Model> firearms, bool showBarCodes, bool showQRCodes)
        {
            create4473Form(f4473, firearms, true);
        }

        /// <summary>Makes the 4473 form of the Club/Association window's record (create4473Form).</summary>
        public void CreateNICSForm(F4473 f4473, List<TempFirearm_Model> firearms, bool signed, bool nfa)
        {
            create4473Form(f4473, firearms, signed, nfa);
        }

        /// <summary>Makes the 4473 form of the Commercial Vendor window's record (create4473Form).</summary>
        public void CreatePA4473(F4473 f4473, List<TempFirearm_Model> firearms, bool signed, bool nfa)
        {
            create4473Form(f4473, firearms, signed, nfa);
        }
    }
}
