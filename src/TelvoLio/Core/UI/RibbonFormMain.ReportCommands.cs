using TelvoLio.EllavanReports;
using TelvoLio.ExportBB;
using TelvoLio.ExportDated;
using TelvoLio.AlveNia;
using TelvoLio.AlveNiaDated;
using TelvoLio.Utility;
using System;
using System.Management;
using System.Reflection;
using System.Windows.Forms;

namespace TelvoLio.Core.UI
{
    partial class RibbonFormMain
    {
        private void OpenEllavanReport(object sender, EventArgs e)
        {
            TelvoLioDB._logger.Info(MethodBase.GetCurrentMethod().Name);
            foreach (Form child in MdiChildren)
            {
                if (child.GetType() == typeof(ReportSMEllavan))
                {
                    child.Activate();
                    return;
                }
            }

            var frm = new ReportSMEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false, FullReportMode);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
            frm.Activate();

            applicationButton.Expanded = false;

        }

        private void OpenDatedReport(object sender, EventArgs e)
        {
            TelvoLioDB._logger.Info(MethodBase.GetCurrentMethod().Name);
            foreach (Form child in MdiChildren)
            {
                if (child.GetType() == typeof(ReportSMDatedEllavan))
                {
                    child.Activate();
                    return;
                }
            }

            var frm = new ReportSMDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false, AcquisitionsReportMode);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            bool closeForm;
            using (var dlg = new ReportDateDialog())
            {
                dlg.ShowDialog();
                frm.startDate = dlg.startDate;
                frm.endDate = dlg.endDate;
                closeForm = dlg.closeForm;
            }
            if (closeForm)
            {
                frm.Close();
                return;
            }
            frm.Show();
            applicationButton.Expanded = false;
        }

        private void OpenDatedReportResult(object sender, EventArgs e)
        {
            TelvoLioDB._logger.Info(MethodBase.GetCurrentMethod().Name);
            foreach (Form child in MdiChildren)
            {
                if (child.GetType() == typeof(ReportSMDatedEllavan))
                {
                    child.Activate();
                    return;
                }
            }

            var frm = new ReportSMDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false, DispositionsReportMode);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            bool closeForm;
            using (var dlg = new ReportDateDialog())
            {
                dlg.ShowDialog();
                frm.startDate = dlg.startDate;
                frm.endDate = dlg.endDate;
                closeForm = dlg.closeForm;
            }
            if (closeForm)
            {
                frm.Close();
                return;
            }
            frm.Show();
            applicationButton.Expanded = false;
        }

        private void OpenDatedReportSummary(object sender, EventArgs e)
        {
            TelvoLioDB._logger.Info(MethodBase.GetCurrentMethod().Name);
            foreach (Form child in MdiChildren)
            {
                if (child.GetType() == typeof(ReportSMDatedEllavan))
                {
                    child.Activate();
                    return;
                }
            }

            var frm = new ReportSMDatedEllavan(Global._FullFFL, Global._StoreInfoDT, Global._UseDROS, false, FullReportMode);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            bool closeForm;
            using (var dlg = new ReportDateDialog())
            {
                dlg.ShowDialog();
                frm.startDate = dlg.startDate;
                frm.endDate = dlg.endDate;
                closeForm = dlg.closeForm;
            }
            if (closeForm)
            {
                frm.Close();
                return;
            }
            frm.Show();
            applicationButton.Expanded = false;
        }

        private void ExportEllavanOpen(object sender, EventArgs e)
        {
            TelvoLioDB._logger.Info(MethodBase.GetCurrentMethod().Name);
            foreach (Form child in MdiChildren)
            {
                if (child.GetType() == typeof(ExportEllavan))
                {
                    child.Activate();
                    return;
                }
            }

            var frm = new ExportEllavan(Global._FullFFL, Global._StoreInfoDT, AcquisitionsReportMode);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
            frm.Activate();
            applicationButton.Expanded = false;

        }

        private void ExportEllavanQuick(object sender, EventArgs e)
        {
            TelvoLioDB._logger.Info(MethodBase.GetCurrentMethod().Name);
            foreach (Form child in MdiChildren)
            {
                if (child.GetType() == typeof(ExportEllavan))
                {
                    child.Activate();
                    return;
                }
            }

            var frm = new ExportEllavan(Global._FullFFL, Global._StoreInfoDT, DispositionsReportMode);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
            frm.Activate();
            applicationButton.Expanded = false;
        }

        private void ExportEllavanPreview(object sender, EventArgs e)
        {
            TelvoLioDB._logger.Info(MethodBase.GetCurrentMethod().Name);
            foreach (Form child in MdiChildren)
            {
                if (child.GetType() == typeof(ExportEllavan))
                {
                    child.Activate();
                    return;
                }
            }

            var frm = new ExportEllavan(Global._FullFFL, Global._StoreInfoDT, FullReportMode);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
            frm.Activate();
            applicationButton.Expanded = false;
        }

        private void ExportDatedOpen(object sender, EventArgs e)
        {
            TelvoLioDB._logger.Info(MethodBase.GetCurrentMethod().Name);
            foreach (Form child in MdiChildren)
            {
                if (child.GetType() == typeof(ExportDatedEllavan))
                {
                    child.Activate();
                    return;
                }
            }

            var frm = new ExportDatedEllavan(Global._FullFFL, Global._StoreInfoDT, AcquisitionsReportMode);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            bool closeForm;
            using (var dlg = new ReportDateDialog())
            {
                dlg.ShowDialog();
                frm.startDate = dlg.startDate;
                frm.endDate = dlg.endDate;
                closeForm = dlg.closeForm;
            }
            if (closeForm)
            {
                frm.Close();
                return;
            }
            frm.Show();
            frm.Activate();
            applicationButton.Expanded = false;
        }
    }
}
