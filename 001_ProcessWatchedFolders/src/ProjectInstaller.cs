using System.ComponentModel;
using System.Configuration.Install;

namespace ProcessWatchedFolders
{
    /// <summary>
    /// RunInstaller(true) lets installutil find this class and run its installers during install.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        private System.ServiceProcess.ServiceInstaller serviceInstaller1;
        private System.ComponentModel.IContainer components = null;

        public ProjectInstaller()
        {
            InitializeComponent();

        System.ServiceProcess.ServiceInstaller ServiceInstaller1 = new System.ServiceProcess.ServiceInstaller();
        System.ServiceProcess.ServiceProcessInstaller ProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();

        // Set the ServiceName property of ServiceInstaller1.
        ServiceInstaller1.ServiceName = "Belvevo File Archive";

        // Set the DisplayName property to show a user-friendly name.
        ServiceInstaller1.DisplayName = "Belvevo File Archive";

            // This ServiceName must equal the one the service sets in its constructor, or the
            // installed entry and the running service won't match.
            this.Installers.Add(ServiceInstaller1);

            // Set the account under which the service should run
            ProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;

            // With LocalSystem no credentials are used. The service scans and deletes files with
            // that account's rights.
            ProcessInstaller1.Username = null;
            ProcessInstaller1.Password = null;

            this.Installers.Add(ProcessInstaller1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
