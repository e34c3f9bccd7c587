/*
 * Registers a Windows service that starts automatically and runs under the NetworkService account
 * when an installer tool runs this assembly.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace BraroTor
{
	[RunInstaller(true)]
	public class ProjectInstaller : Installer
	{
		private ServiceProcessInstaller process;
		private ServiceInstaller serviceInstaller;
		private IContainer components = null;
		public ProjectInstaller()
		{
			this.InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Adding both installers to Installers lets install and uninstall handle the account and
		/// the service entry together.
		/// </summary>
		private void InitializeComponent()
		{
			this.process = new ServiceProcessInstaller();
			this.serviceInstaller = new ServiceInstaller();
			this.process.Account = ServiceAccount.NetworkService;
			this.process.Password = null;
			this.process.Username = null;
			this.serviceInstaller.DisplayName = "BraroTor";
			this.serviceInstaller.ServiceName = "BraroTor";
			this.serviceInstaller.StartType = ServiceStartMode.Automatic;
			Installer[] array = new Installer[2];
			array[0] = this.process;
			array[1] = this.serviceInstaller;
			this.Installers.AddRange(array);
		}
	}
}
