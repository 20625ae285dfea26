using System;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms
{
	public partial class BaseArchivedFileMainForm : EntityMainForm
	{
		#region Instance Variables

		private System.ComponentModel.IContainer components = null;

		public Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchivedFilePanels.ParentArchivedFilePanelControl parentArchivedFilePanelControl;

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
			this.parentArchivedFilePanelControl = new Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchivedFilePanels.ParentArchivedFilePanelControl();
			((System.ComponentModel.ISupportInitialize)(this.baseSplitContainerControl)).BeginInit();
			this.baseSplitContainerControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// baseSplitContainerControl.Panel2
			// 
			this.baseSplitContainerControl.Panel2.Controls.Add(this.parentArchivedFilePanelControl);
			// 
			// parentArchivedFilePanelControl
			// 
			this.parentArchivedFilePanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.parentArchivedFilePanelControl.Name = "parentArchivedFilePanelControl";
			// 
			// BaseArchivedFileMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Name = "ArchivedFileMainForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Archived File";
			((System.ComponentModel.ISupportInitialize)(this.baseSplitContainerControl)).EndInit();
			this.baseSplitContainerControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
