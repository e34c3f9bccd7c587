/*
 * Exposes the additional-info and responsible-persons tables as read-write properties. A setter
 * replaces the form's table reference rather than copying the rows.
 */
using DevComponents.Editors.DateTimeAdv;
using System.Data;

namespace TelvoLio.NFA
{
    public partial class NFAForm4Data
    {
        public DataTable NFAAdditionalInfoDT
        {
            get { return nfaAdditionalInfoDT; }
            set { nfaAdditionalInfoDT = value; }
        }

        public DataTable ResponsiblePersonsDT
        {
            get { return responsiblePersonsDT; }
            set { responsiblePersonsDT = value; }
        }
    }
}
