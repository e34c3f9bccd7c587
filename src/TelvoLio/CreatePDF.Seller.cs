using System.Collections.Generic;
using TelvoLio.Models;

namespace TelvoLio
{
    // The 4473 seller window's PDF calls (f4473seller.ProcessFirearms's SaveForm), handed on to the program's 4473 writers.
    public partial class CreatePDF
    {
        /// <summary>The 4473 of the record written over the blank form (create4473Form) with the firearms selected on it.</summary>
        public void CreateF4473PDFUsingBlankOverlay(CT4473 transferRecord, F4473 form)
        {
            List<TempFirearm_Model> firearms;
            using (DataAccess dataAccess = new DataAccess())
            {
                firearms = dataAccess.GetSelectedFirearms(form.id);
            }
            create4473Form(form, firearms, false);
        }

        /// <summary>The 4473 page of one transfer firearm, filled from its CTFirearm (the PDF export's ExportReport).</summary>
        public void CreateF4473PDFUsingBlankOverlay(CTFirearm firearm)
        {
            using (PdfExport.PdfTableExporter exporter = new PdfExport.PdfTableExporter())
            {
                exporter.ExportReport(firearm);
            }
        }
    }
}
