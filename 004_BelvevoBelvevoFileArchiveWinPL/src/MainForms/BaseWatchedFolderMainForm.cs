/*
 * Describes a two-level watched folder form to EntityMainForm. The folder panel sits at the top of
 * a vertical split, and a tab page below it holds a panel listing that folder's archived files.
 * The overrides report both panels, the one tab control, and how the lower panel draws its data
 * from the upper one. Each override returns true.
 */
using System;
using System.Collections.Generic;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms
{
	public partial class BaseWatchedFolderMainForm : EntityMainForm
	{
		#region Constructors

		public BaseWatchedFolderMainForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// The watched folder panel is the root; the tab panel lists the archived files of the
		/// folder it shows.
		/// </summary>
		public override Boolean GetEntityPanelControlBindings(out List<EntityPanelControlBinding> entityPanelControlBindingList)
		{
			entityPanelControlBindingList = new List<EntityPanelControlBinding>(2);

			EntityPanelControlBinding parentBinding = new EntityPanelControlBinding();
			parentBinding.PanelControl = parentWatchedFolderPanelControl;
			parentBinding.DataSourcePanelControl = null;
			parentBinding.DataMember = null;
			entityPanelControlBindingList.Add(parentBinding);

			EntityPanelControlBinding archivedFileBinding = new EntityPanelControlBinding();
			archivedFileBinding.PanelControl = childRelatedArchivedFilePanelControl;
			// Binds the archived file panel to the ChildRelatedArchivedFileList member of whatever
			// the folder panel shows.
			archivedFileBinding.DataSourcePanelControl = parentWatchedFolderPanelControl;
			archivedFileBinding.DataMember = "ChildRelatedArchivedFileList";
			entityPanelControlBindingList.Add(archivedFileBinding);

			return true;
		}

		public override Boolean GetTabControls(out List<DevExpress.XtraTab.XtraTabControl> tabControlList)
		{
			tabControlList = new List<DevExpress.XtraTab.XtraTabControl>(1);
			// This is the only tab control, and it holds the archived file tab page.
			tabControlList.Add(watchedFolder_XtraTabControl);
			return true;
		}

		public override Boolean GetPanelControls(out List<PanelControl> panelControlList)
		{
			panelControlList = new List<PanelControl>(2);
			panelControlList.Add(parentWatchedFolderPanelControl);
			panelControlList.Add(childRelatedArchivedFilePanelControl);
			return true;
		}

		#endregion
	}
}
