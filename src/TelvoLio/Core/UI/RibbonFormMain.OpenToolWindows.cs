using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Singletons;

namespace TelvoLio.Core.UI
{
	public partial class RibbonFormMain : RibbonForm
	{
		private void OpenPistolForm(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = Application.OpenForms.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
					if (form.GetType() != typeof(TelvoLio.LEEP.PistolFormWA))
					{
						continue;
					}
					form.Focus();
					return;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			TelvoLio.LEEP.PistolFormWA pistolFormWA = new TelvoLio.LEEP.PistolFormWA(SelfHolder110.Invoke(), Holder056.Invoke());
			pistolFormWA.MdiParent = this;
			pistolFormWA.WindowState = (FormWindowState)IntConstants.GetFlag(91348);
			pistolFormWA.Show();
			InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91352));
		}

		private void OpenBrowser(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = Application.OpenForms.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
					if (form.GetType() != typeof(TelvoLio.Browser.FileBrowserForm))
					{
						continue;
					}
					form.Focus();
					return;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			TelvoLio.Browser.FileBrowserForm fileBrowserForm = new TelvoLio.Browser.FileBrowserForm();
			fileBrowserForm.MdiParent = this;
			fileBrowserForm.WindowState = (FormWindowState)IntConstants.GetFlag(91356);
			fileBrowserForm.Show();
			Singletons.Anchor.Invoke(fileBrowserForm);
			InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91360));
		}

		private void OpenDataDump(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = Application.OpenForms.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
					if (form.GetType() != typeof(TelvoLio.Export.DataDump))
					{
						continue;
					}
					form.Focus();
					return;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			TelvoLio.Export.DataDump dataDump = new TelvoLio.Export.DataDump(SelfHolder107.Invoke(), LeaHolder.Invoke());
			dataDump.MdiParent = this;
			dataDump.WindowState = (FormWindowState)IntConstants.GetFlag(91364);
			dataDump.Show();
			Singletons.Anchor.Invoke(dataDump);
			InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91368));
		}

		private void OpenSearchForm(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			if (InstanceHolder0583.Invoke(InstanceHolder713.Invoke(SelfHolder110.Invoke())) > IntConstants.GetFlag(91372))
			{
				IEnumerator enumerator = Application.OpenForms.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Form form = (Form)enumerator.Current;
						if (form.GetType() != typeof(TelvoLio.Dashboad.FFLSearch.Mainform))
						{
							continue;
						}
						form.Focus();
						return;
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}
				TelvoLio.Dashboad.FFLSearch.Mainform mainform = new TelvoLio.Dashboad.FFLSearch.Mainform(SelfHolder110.Invoke(), InstanceHolder0914.Invoke(), FflNumberStateProvider.Invoke());
				mainform.MdiParent = this;
				mainform.WindowState = (FormWindowState)IntConstants.GetFlag(91376);
				mainform.Show();
				Singletons.Anchor.Invoke(mainform);
				InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91380));
				return;
			}
			DialogResult dialogResult = SingletonHolder1375.Invoke(StringResources.GetString(322180), StringResources.GetString(205958));
		}

		private void OpenShippingManager(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			if (InstanceHolder0583.Invoke(InstanceHolder713.Invoke(SelfHolder110.Invoke())) > IntConstants.GetFlag(91384))
			{
				IEnumerator enumerator = Application.OpenForms.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Form form = (Form)enumerator.Current;
						if (form.GetType() != typeof(TelvoLio.Shipping.ShippingManager))
						{
							continue;
						}
						form.Focus();
						return;
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}
				TelvoLio.Shipping.ShippingManager shippingManager = new TelvoLio.Shipping.ShippingManager();
				shippingManager.MdiParent = this;
				shippingManager.WindowState = (FormWindowState)IntConstants.GetFlag(91388);
				shippingManager.Show();
				Singletons.Anchor.Invoke(shippingManager);
				InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91392));
				return;
			}
			DialogResult dialogResult = SingletonHolder1375.Invoke(StringResources.GetString(322382), StringResources.GetString(205958));
		}

		private void OpenConsignmentManager(object sender, EventArgs e)
		{
			IEnumerator enumerator = Application.OpenForms.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
					if (form.GetType() != typeof(TelvoLio.Consignment.ConsignmentManager))
					{
						continue;
					}
					form.Focus();
					return;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			TelvoLio.Consignment.ConsignmentManager consignmentManager = new TelvoLio.Consignment.ConsignmentManager(FromAcquire: IntConstants.GetFlag(91396) != 0);
			consignmentManager.MdiParent = this;
			consignmentManager.WindowState = (FormWindowState)IntConstants.GetFlag(91400);
			consignmentManager.Show();
			Singletons.Anchor.Invoke(consignmentManager);
			InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91404));
		}

		private void OpenEditFirearm(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			if (InstanceHolder0583.Invoke(InstanceHolder713.Invoke(SelfHolder110.Invoke())) > IntConstants.GetFlag(91408))
			{
				IEnumerator enumerator = Application.OpenForms.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Form form = (Form)enumerator.Current;
						if (form.GetType() != typeof(EditFirearmForm))
						{
							continue;
						}
						form.Focus();
						return;
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}
				EditFirearmForm editFirearmForm = new EditFirearmForm();
				editFirearmForm.MdiParent = this;
				editFirearmForm.WindowState = (FormWindowState)IntConstants.GetFlag(91412);
				editFirearmForm.user_id = user_id;
				editFirearmForm.Show();
				InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91416));
				return;
			}
			DialogResult dialogResult = SingletonHolder1375.Invoke(StringResources.GetString(322590), StringResources.GetString(205958));
		}

		private void OpenMultipleRifleEdit(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = Application.OpenForms.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
					if (form.GetType() != typeof(TelvoLio.FireamEdit.MultipleRifleEditForm))
					{
						continue;
					}
					form.Focus();
					return;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			TelvoLio.FireamEdit.MultipleRifleEditForm multipleRifleEditForm = new TelvoLio.FireamEdit.MultipleRifleEditForm();
			multipleRifleEditForm.MdiParent = this;
			multipleRifleEditForm.WindowState = (FormWindowState)IntConstants.GetFlag(91420);
			multipleRifleEditForm.Show();
			InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91424));
		}

		private void OpenCflcEdit(object sender, EventArgs e)
		{
			SingletonHolder0852.Invoke(CurrentSession.Invoke());
			IEnumerator enumerator = Application.OpenForms.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Form form = (Form)enumerator.Current;
					if (form.GetType() != typeof(TelvoLio.FireamEdit.CFLCEdit))
					{
						continue;
					}
					form.Focus();
					return;
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			TelvoLio.FireamEdit.CFLCEdit cFLCEdit = new TelvoLio.FireamEdit.CFLCEdit();
			cFLCEdit.MdiParent = this;
			cFLCEdit.WindowState = (FormWindowState)IntConstants.GetFlag(91428);
			cFLCEdit.Show();
			InstanceHolder0805.Invoke(applicationButton, IntConstants.GetFlag(91432));
		}
	}
}
