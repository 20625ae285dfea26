using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms
{
	public partial class BaseWatchedFolderMainForm : EntityMainForm
	{
		#region Instance Variables

		private System.ComponentModel.IContainer components = null;

		public SplitContainerControl watchedFolder_SplitContainerControl;
		public XtraTabControl watchedFolder_XtraTabControl;
		public XtraTabPage archivedFile_XtraTabPage;
		public Belvevo.BelvevoFileArchive.WinPL.MainForms.WatchedFolderPanels.ParentWatchedFolderPanelControl parentWatchedFolderPanelControl;
		public Belvevo.BelvevoFileArchive.WinPL.MainForms.WatchedFolderPanels.ChildRelatedArchivedFilePanelControl childRelatedArchivedFilePanelControl;

		#endregion

		#region Handlers

		protected override void Dispose(Boolean disposing)
		{
			if (disposing == true && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.watchedFolder_SplitContainerControl = new SplitContainerControl();
			this.watchedFolder_XtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.archivedFile_XtraTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.parentWatchedFolderPanelControl = new Belvevo.BelvevoFileArchive.WinPL.MainForms.WatchedFolderPanels.ParentWatchedFolderPanelControl();
			this.childRelatedArchivedFilePanelControl = new Belvevo.BelvevoFileArchive.WinPL.MainForms.WatchedFolderPanels.ChildRelatedArchivedFilePanelControl();
			((System.ComponentModel.ISupportInitialize)(this.baseSplitContainerControl)).BeginInit();
			this.baseSplitContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.watchedFolder_SplitContainerControl)).BeginInit();
			this.watchedFolder_SplitContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.watchedFolder_XtraTabControl)).BeginInit();
			this.watchedFolder_XtraTabControl.SuspendLayout();
			this.archivedFile_XtraTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// baseSplitContainerControl.Panel2
			// 
			this.baseSplitContainerControl.Panel2.Controls.Add(this.watchedFolder_SplitContainerControl);
			// 
			// childRelatedArchivedFilePanelControl
			// 
			this.childRelatedArchivedFilePanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.childRelatedArchivedFilePanelControl.Name = "childRelatedArchivedFilePanelControl";
			// 
			// watchedFolder_SplitContainerControl
			// 
			this.watchedFolder_SplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.watchedFolder_SplitContainerControl.Horizontal = false;
			this.watchedFolder_SplitContainerControl.Location = new System.Drawing.Point(0, 0);
			this.watchedFolder_SplitContainerControl.Name = "watchedFolder_SplitContainerControl";
			// 
			// watchedFolder_SplitContainerControl.Panel1
			// 
			this.watchedFolder_SplitContainerControl.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.watchedFolder_SplitContainerControl.Panel1.Controls.Add(this.parentWatchedFolderPanelControl);
			this.watchedFolder_SplitContainerControl.Panel1.Text = "watchedFolder_SplitContainerControl_Panel1";
			// 
			// watchedFolder_SplitContainerControl.Panel2
			// 
			this.watchedFolder_SplitContainerControl.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.watchedFolder_SplitContainerControl.Panel2.Controls.Add(this.watchedFolder_XtraTabControl);
			this.watchedFolder_SplitContainerControl.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.watchedFolder_SplitContainerControl.Panel2.Text = "watchedFolder_SplitContainerControl_Panel2";
			this.watchedFolder_SplitContainerControl.Size = new System.Drawing.Size(200, 200);
			this.watchedFolder_SplitContainerControl.Text = "watchedFolder_SplitContainerControl";
			// 
			// watchedFolder_XtraTabControl
			// 
			this.watchedFolder_XtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.watchedFolder_XtraTabControl.Name = "watchedFolder_XtraTabControl";
			this.watchedFolder_XtraTabControl.SelectedTabPage = this.archivedFile_XtraTabPage;
			this.watchedFolder_XtraTabControl.TabPages.AddRange(
				new DevExpress.XtraTab.XtraTabPage[] {
					this.archivedFile_XtraTabPage
				});
			this.watchedFolder_XtraTabControl.Text = "watchedFolder_XtraTabControl";
			// 
			// parentWatchedFolderPanelControl
			// 
			this.parentWatchedFolderPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.parentWatchedFolderPanelControl.Name = "parentWatchedFolderPanelControl";
			// 
			// archivedFile_XtraTabPage
			// 
			this.archivedFile_XtraTabPage.Controls.Add(this.childRelatedArchivedFilePanelControl);
			this.archivedFile_XtraTabPage.Name = "archivedFile_XtraTabPage";
			this.archivedFile_XtraTabPage.Text = "Archived File";
			// 
			// BaseWatchedFolderMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Name = "WatchedFolderMainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Watched Folder";
			((System.ComponentModel.ISupportInitialize)(this.baseSplitContainerControl)).EndInit();
			this.baseSplitContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.watchedFolder_SplitContainerControl)).EndInit();
			this.watchedFolder_SplitContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.watchedFolder_XtraTabControl)).EndInit();
			this.watchedFolder_XtraTabControl.ResumeLayout(false);
			this.archivedFile_XtraTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
