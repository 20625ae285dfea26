using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms
{
	public partial class BaseArchiveCategoryMainForm : EntityMainForm
	{
		#region Instance Variables

		private System.ComponentModel.IContainer components = null;

		public SplitContainerControl archiveCategory_SplitContainerControl;
		public XtraTabControl archiveCategory_XtraTabControl;
		public XtraTabPage archivedFile_XtraTabPage;
		public XtraTabPage watchedFolder_XtraTabPage;
		public Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels.ParentArchiveCategoryPanelControl parentArchiveCategoryPanelControl;
		public Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels.ChildRelatedArchivedFilePanelControl childRelatedArchivedFilePanelControl;
		public Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels.ChildRelatedWatchedFolderPanelControl childRelatedWatchedFolderPanelControl;
               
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseArchiveCategoryMainForm));

			this.archiveCategory_SplitContainerControl = new SplitContainerControl();
			this.archiveCategory_XtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.archivedFile_XtraTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.watchedFolder_XtraTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.parentArchiveCategoryPanelControl = new Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels.ParentArchiveCategoryPanelControl();
			this.childRelatedArchivedFilePanelControl = new Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels.ChildRelatedArchivedFilePanelControl();
			this.childRelatedWatchedFolderPanelControl = new Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels.ChildRelatedWatchedFolderPanelControl();
			((System.ComponentModel.ISupportInitialize)(this.baseSplitContainerControl)).BeginInit();
			this.baseSplitContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectListLayoutControl)).BeginInit();
			this.objectListLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectListRootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectListLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.archiveCategory_SplitContainerControl)).BeginInit();
			this.archiveCategory_SplitContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.archiveCategory_XtraTabControl)).BeginInit();
			this.archiveCategory_XtraTabControl.SuspendLayout();
			this.archivedFile_XtraTabPage.SuspendLayout();
			this.watchedFolder_XtraTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// baseSplitContainerControl.Panel2
			// 
			this.baseSplitContainerControl.Panel2.Controls.Add(this.archiveCategory_SplitContainerControl);
			// 
			// childRelatedArchivedFilePanelControl
			// 
			this.childRelatedArchivedFilePanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.childRelatedArchivedFilePanelControl.Name = "childRelatedArchivedFilePanelControl";
			// 
			// childRelatedWatchedFolderPanelControl
			// 
			this.childRelatedWatchedFolderPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.childRelatedWatchedFolderPanelControl.Name = "childRelatedWatchedFolderPanelControl";
			// 
			// archiveCategory_SplitContainerControl
			// 
			this.archiveCategory_SplitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.archiveCategory_SplitContainerControl.Horizontal = false;
			this.archiveCategory_SplitContainerControl.Location = new System.Drawing.Point(0, 0);
			this.archiveCategory_SplitContainerControl.Name = "archiveCategory_SplitContainerControl";
			// 
			// archiveCategory_SplitContainerControl.Panel1
			// 
			this.archiveCategory_SplitContainerControl.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.archiveCategory_SplitContainerControl.Panel1.Controls.Add(this.parentArchiveCategoryPanelControl);
			this.archiveCategory_SplitContainerControl.Panel1.Text = "archiveCategory_SplitContainerControl_Panel1";
			// 
			// archiveCategory_SplitContainerControl.Panel2
			// 
			this.archiveCategory_SplitContainerControl.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.archiveCategory_SplitContainerControl.Panel2.Controls.Add(this.archiveCategory_XtraTabControl);
			this.archiveCategory_SplitContainerControl.Panel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.archiveCategory_SplitContainerControl.Panel2.Text = "archiveCategory_SplitContainerControl_Panel2";
			this.archiveCategory_SplitContainerControl.Size = new System.Drawing.Size(200, 200);
			this.archiveCategory_SplitContainerControl.Text = "archiveCategory_SplitContainerControl";
			// 
			// archiveCategory_XtraTabControl
			// 
			this.archiveCategory_XtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.archiveCategory_XtraTabControl.Name = "archiveCategory_XtraTabControl";
			this.archiveCategory_XtraTabControl.SelectedTabPage = this.archivedFile_XtraTabPage;
			this.archiveCategory_XtraTabControl.TabPages.AddRange(
				new DevExpress.XtraTab.XtraTabPage[] {
					this.archivedFile_XtraTabPage, 
					this.watchedFolder_XtraTabPage
				});
			this.archiveCategory_XtraTabControl.Text = "archiveCategory_XtraTabControl";
			// 
			// parentArchiveCategoryPanelControl
			// 
			this.parentArchiveCategoryPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.parentArchiveCategoryPanelControl.Name = "parentArchiveCategoryPanelControl";
			// 
			// archivedFile_XtraTabPage
			// 
			this.archivedFile_XtraTabPage.Controls.Add(this.childRelatedArchivedFilePanelControl);
			this.archivedFile_XtraTabPage.Name = "archivedFile_XtraTabPage";
			this.archivedFile_XtraTabPage.Text = "Archived File";
			// 
			// watchedFolder_XtraTabPage
			// 
			this.watchedFolder_XtraTabPage.Controls.Add(this.childRelatedWatchedFolderPanelControl);
			this.watchedFolder_XtraTabPage.Name = "watchedFolder_XtraTabPage";
			this.watchedFolder_XtraTabPage.Text = "Watched Folder";
			// 
			// BaseArchiveCategoryMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Name = "ArchiveCategoryMainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Archive Category";
			((System.ComponentModel.ISupportInitialize)(this.baseSplitContainerControl)).EndInit();
			this.baseSplitContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objectListLayoutControl)).EndInit();
			this.objectListLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objectListRootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectListLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.archiveCategory_SplitContainerControl)).EndInit();
			this.archiveCategory_SplitContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.archiveCategory_XtraTabControl)).EndInit();
			this.archiveCategory_XtraTabControl.ResumeLayout(false);
			this.archivedFile_XtraTabPage.ResumeLayout(false);
			this.watchedFolder_XtraTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

        }

		#endregion
	}
}
