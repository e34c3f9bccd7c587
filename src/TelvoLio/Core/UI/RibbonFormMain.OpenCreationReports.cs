/*
 * Ribbon command handlers for report and inquiry windows, each following the same sequence. A
 * handler first passes the current session to SingletonHolder0852. It then walks the forms yielded
 * by Juniper.Invoke(), and if one has exactly the target type, it hands that form to SelfHolder061
 * and returns. Otherwise it builds a new form through a factory call, passes it with this form to
 * SingletonHolder0752, sets its window state from a numeric flag, passes it to InstanceHolder109
 * and finally calls InstanceHolder0805 on applicationButton. The three dated handlers first
 * require a value derived from SelfHolder110 to exceed a flag, and they collect a date range from
 * ReportDateDialog before continuing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TelvoLio.CreationReports;
using TelvoLio.Core;
using TelvoLio.ManInquire;
using TelvoLio.ManScrap;
using TelvoLio.VendorReport;
using Singletons;

namespace TelvoLio.Core.UI
{
	public partial class RibbonFormMain : DevComponents.DotNetBar.RibbonForm
	{
		/// <summary>
		/// Unlike the dated handlers, this one has no threshold check and no date dialog, and it
		/// marks its form with a Tag so the search can pick it out among CreationBB forms.
		/// </summary>
		private void OpenCreationReport(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = SingletonHolder013.Call(Juniper.Invoke());
			// The try/finally does what a foreach would: the enumerator is disposed when it
			// implements IDisposable, including on the early return after a match.
			try
			{
				while (InstanceHolder1093.Call(enumerator))
				{
					Form current = (Form)EnumeratorCurrent2.Call(enumerator);
					// The comparison is by exact runtime type, so a form of a subclass of
					// CreationBB would not count as a match. The creation book commands open
					// CreationBB too, so the Tag set below tells this report apart.
					if (SingletonHolder1304.Invoke(ObjectTypeOf.Call(current), BrookHolder.Invoke(typeof(CreationBB).TypeHandle)) && "CreationReport".Equals(current.Tag))
					{
						SelfHolder061.Call(current);
						return;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					InstanceHolder0915.Call(disposable);
				}
			}
			// The first argument is a bool made by testing the flag against zero, and the string
			// is fetched from StringResources by numeric id.
			CreationBB creationBB = InstanceHolder1309.Invoke(IntConstants.GetFlag(92140) != 0, SelfHolder110.Invoke(), StringResources.GetString(323199));
			SingletonHolder0752.Call(creationBB, this);
			// The search above requires this Tag, so without it no CreationBB built here would
			// ever match, and each call would create another one.
			creationBB.Tag = "CreationReport";
			// The integer flag is cast straight to FormWindowState without validation, so it must
			// hold a defined value such as Normal (0), Minimized (1) or Maximized (2).
			SingletonHolder0185.Call(creationBB, (FormWindowState)IntConstants.GetFlag(92144));
			InstanceHolder109.Call(creationBB);
			// Only this handler calls Singletons.Anchor, after InstanceHolder109.
			Singletons.Anchor.Call(creationBB);
			// Each handler passes its own flag id here, as the last step, after the form has been
			// handed off.
			InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92148));

		}
		private void OpenDatedCreationReport(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			// The handler continues only when the value InstanceHolder0583 returns for
			// SelfHolder110's result is strictly greater than the flag. An equal or smaller value
			// goes to the else branch, which passes two resource strings to SingletonHolder1375
			// and creates no form.
			if (InstanceHolder0583.Call(InstanceHolder713.Call(SelfHolder110.Invoke())) > IntConstants.GetFlag(92152))
			{
				IEnumerator enumerator = SingletonHolder013.Call(Juniper.Invoke());
				try
				{
					while (InstanceHolder1093.Call(enumerator))
					{
						Form current = (Form)EnumeratorCurrent2.Call(enumerator);
						// Only the type is compared, with no Tag test, so a DatedCreationBB opened
						// by OpenDatedCreationReportAlt or OpenDatedCreationReportSecond also ends
						// this search before a new form is built.
						if (SingletonHolder1304.Invoke(ObjectTypeOf.Call(current), BrookHolder.Invoke(typeof(DatedCreationBB).TypeHandle)))
						{
							SelfHolder061.Call(current);
							return;
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						InstanceHolder0915.Call(disposable);
					}
				}
				// The form is created before the date dialog runs, so it already exists when the
				// dialog asks to close.
				DatedCreationBB datedCreationBB = SingletonHolder0254.Invoke(IntConstants.GetFlag(92156) != 0, SelfHolder110.Invoke(), StringResources.GetString(322966));
				SingletonHolder0752.Call(datedCreationBB, this);
				SingletonHolder0185.Call(datedCreationBB, (FormWindowState)IntConstants.GetFlag(92160));
				bool closeForm;
				// The using block disposes the dialog when it exits, so startDate, endDate and
				// closeForm are copied into the report and a local while the dialog is still in
				// scope.
				using (ReportDateDialog reportDateDialog = InstanceHolder069.Invoke())
				{
					DialogResult dialogResult = Upland.Call(reportDateDialog);
					datedCreationBB.startDate = reportDateDialog.startDate;
					datedCreationBB.endDate = reportDateDialog.endDate;
					closeForm = reportDateDialog.closeForm;
				}
				// When closeForm is set, the new form goes to SingletonHolder0662, and the handler
				// returns before InstanceHolder109 and the applicationButton call that end the
				// normal path.
				if (closeForm)
				{
					SingletonHolder0662.Call(datedCreationBB);
					return;
				}
				InstanceHolder109.Call(datedCreationBB);
				InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92164));
			}
			else
			{
				DialogResult dialogResult2 = SingletonHolder1375.Invoke(StringResources.GetString(323206), StringResources.GetString(205958));
			}
		}
		/// <summary>
		/// This handler follows the same steps as OpenDatedCreationReport. Only the flag ids 92168
		/// to 92180 and the string id 323177 differ, and it uses the same two message ids in the
		/// else branch.
		/// </summary>
		private void OpenDatedCreationReportAlt(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			if (InstanceHolder0583.Call(InstanceHolder713.Call(SelfHolder110.Invoke())) > IntConstants.GetFlag(92168))
			{
				IEnumerator enumerator = SingletonHolder013.Call(Juniper.Invoke());
				try
				{
					while (InstanceHolder1093.Call(enumerator))
					{
						Form current = (Form)EnumeratorCurrent2.Call(enumerator);
						if (SingletonHolder1304.Invoke(ObjectTypeOf.Call(current), BrookHolder.Invoke(typeof(DatedCreationBB).TypeHandle)))
						{
							SelfHolder061.Call(current);
							return;
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						InstanceHolder0915.Call(disposable);
					}
				}
				DatedCreationBB datedCreationBB = SingletonHolder0254.Invoke(IntConstants.GetFlag(92172) != 0, SelfHolder110.Invoke(), StringResources.GetString(323177));
				SingletonHolder0752.Call(datedCreationBB, this);
				SingletonHolder0185.Call(datedCreationBB, (FormWindowState)IntConstants.GetFlag(92176));
				bool closeForm;
				using (ReportDateDialog reportDateDialog = InstanceHolder069.Invoke())
				{
					DialogResult dialogResult2 = Upland.Call(reportDateDialog);
					datedCreationBB.startDate = reportDateDialog.startDate;
					datedCreationBB.endDate = reportDateDialog.endDate;
					closeForm = reportDateDialog.closeForm;
				}
				if (closeForm)
				{
					SingletonHolder0662.Call(datedCreationBB);
					return;
				}
				InstanceHolder109.Call(datedCreationBB);
				InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92180));
			}
			else
			{
				SingletonHolder1375.Invoke(StringResources.GetString(323206), StringResources.GetString(205958));
			}
		}
		/// <summary>
		/// This handler also matches OpenDatedCreationReport, with flag ids 92184 to 92196 and
		/// string id 323190.
		/// </summary>
		private void OpenDatedCreationReportSecond(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			if (InstanceHolder0583.Call(InstanceHolder713.Call(SelfHolder110.Invoke())) > IntConstants.GetFlag(92184))
			{
				IEnumerator enumerator = SingletonHolder013.Call(Juniper.Invoke());
				try
				{
					while (InstanceHolder1093.Call(enumerator))
					{
						Form current = (Form)EnumeratorCurrent2.Call(enumerator);
						if (SingletonHolder1304.Invoke(ObjectTypeOf.Call(current), BrookHolder.Invoke(typeof(DatedCreationBB).TypeHandle)))
						{
							SelfHolder061.Call(current);
							return;
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						InstanceHolder0915.Call(disposable);
					}
				}
				DatedCreationBB datedCreationBB = SingletonHolder0254.Invoke(IntConstants.GetFlag(92188) != 0, SelfHolder110.Invoke(), StringResources.GetString(323190));
				SingletonHolder0752.Call(datedCreationBB, this);
				SingletonHolder0185.Call(datedCreationBB, (FormWindowState)IntConstants.GetFlag(92192));
				bool closeForm;
				using (ReportDateDialog reportDateDialog = InstanceHolder069.Invoke())
				{
					DialogResult dialogResult = Upland.Call(reportDateDialog);
					datedCreationBB.startDate = reportDateDialog.startDate;
					datedCreationBB.endDate = reportDateDialog.endDate;
					closeForm = reportDateDialog.closeForm;
				}
				if (closeForm)
				{
					SingletonHolder0662.Call(datedCreationBB);
					return;
				}
				InstanceHolder109.Call(datedCreationBB);
				InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92196));
			}
			else
			{
				SingletonHolder1375.Invoke(StringResources.GetString(323206), StringResources.GetString(205958));
			}
		}
		/// <summary>
		/// No creation flag or string is used here: the factory takes only the value of
		/// Holder056.Invoke().
		/// </summary>
		private void OpenScrappedFirearmsReport(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = SingletonHolder013.Call(Juniper.Invoke());
			try
			{
				while (InstanceHolder1093.Call(enumerator))
				{
					Form current = (Form)EnumeratorCurrent2.Call(enumerator);
					if (SingletonHolder1304.Invoke(ObjectTypeOf.Call(current), BrookHolder.Invoke(typeof(ScrappedFirearms).TypeHandle)))
					{
						SelfHolder061.Call(current);
						return;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					InstanceHolder0915.Call(disposable);
				}
			}
			ScrappedFirearms scrappedFirearms = ScrapReportFactory.Invoke(Holder056.Invoke());
			SingletonHolder0752.Call(scrappedFirearms, this);
			SingletonHolder0185.Call(scrappedFirearms, (FormWindowState)IntConstants.GetFlag(92200));
			InstanceHolder109.Call(scrappedFirearms);
			InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92204));
		}
		/// <summary>
		/// Apart from its factory, which takes the results of SingletonHolder0922 and
		/// StaticHolder136, this handler's steps match OpenScrappedFirearmsReport.
		/// </summary>
		private void OpenManInquiry(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = SingletonHolder013.Call(Juniper.Invoke());
			try
			{
				while (InstanceHolder1093.Call(enumerator))
				{
					Form current = (Form)EnumeratorCurrent2.Call(enumerator);
					if (SingletonHolder1304.Invoke(ObjectTypeOf.Call(current), BrookHolder.Invoke(typeof(ManInquiry).TypeHandle)))
					{
						SelfHolder061.Call(current);
						return;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					InstanceHolder0915.Call(disposable);
				}
			}
			ManInquiry manInquiry = InstanceHolder40.Invoke(SingletonHolder0922.Invoke(), StaticHolder136.Invoke());
			SingletonHolder0752.Call(manInquiry, this);
			SingletonHolder0185.Call(manInquiry, (FormWindowState)IntConstants.GetFlag(92208));
			InstanceHolder109.Call(manInquiry);
			InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92212));
		}
		private void OpenYearlyReport(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = SingletonHolder013.Call(Juniper.Invoke());
			try
			{
				while (InstanceHolder1093.Call(enumerator))
				{
					Form current = (Form)EnumeratorCurrent2.Call(enumerator);
					if (SingletonHolder1304.Invoke(ObjectTypeOf.Call(current), BrookHolder.Invoke(typeof(YearlyReportDialog).TypeHandle)))
					{
						SelfHolder061.Call(current);
						return;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					InstanceHolder0915.Call(disposable);
				}
			}
			// Unlike the other handlers, this one does not pass the yearly dialog to
			// SingletonHolder0752 with this form before setting its window state.
			YearlyReportDialog yearlyReportDialog = InstanceHolder0263.Invoke(SelfHolder110.Invoke(), InstanceHolder0726.Invoke());
			SingletonHolder0185.Call(yearlyReportDialog, (FormWindowState)IntConstants.GetFlag(92216));
			InstanceHolder109.Call(yearlyReportDialog);
			InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92220));
		}
		private void OpenReferenceReport(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = SingletonHolder013.Call(Juniper.Invoke());
			try
			{
				while (InstanceHolder1093.Call(enumerator))
				{
					Form current = (Form)EnumeratorCurrent2.Call(enumerator);
					if (SingletonHolder1304.Invoke(ObjectTypeOf.Call(current), BrookHolder.Invoke(typeof(ReferenceReport).TypeHandle)))
					{
						SelfHolder061.Call(current);
						return;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					InstanceHolder0915.Call(disposable);
				}
			}
			// StaticHolder136's result feeds both this factory and the ManInquiry factory.
			ReferenceReport referenceReport = InstanceHolder103.Invoke(StaticHolder136.Invoke(), SelfHolder107.Invoke(), LeaHolder.Invoke());
			SingletonHolder0752.Call(referenceReport, this);
			SingletonHolder0185.Call(referenceReport, (FormWindowState)IntConstants.GetFlag(92224));
			InstanceHolder109.Call(referenceReport);
			InstanceHolder0805.Call(applicationButton, IntConstants.GetFlag(92228));
		}

	}
}
