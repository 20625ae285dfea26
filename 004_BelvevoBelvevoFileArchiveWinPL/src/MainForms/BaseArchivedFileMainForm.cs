/*
 * Describes the archived file form's layout to EntityMainForm: the panel built in the designer
 * half is the one bound panel, and there are no tab controls. Each override fills its out list and
 * returns true.
 */
using System;
using System.Collections.Generic;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms
{
	public partial class BaseArchivedFileMainForm : EntityMainForm
	{
		#region Constructors

		public BaseArchivedFileMainForm()
		{
			// Creates parentArchivedFilePanelControl, which all three overrides hand out, so they
			// rely on this having run.
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// The Archived File panel is the root and only panel.
		/// </summary>
		public override Boolean GetEntityPanelControlBindings(out List<EntityPanelControlBinding> entityPanelControlBindingList)
		{
			entityPanelControlBindingList = new List<EntityPanelControlBinding>(1);

			EntityPanelControlBinding parentBinding = new EntityPanelControlBinding();
			parentBinding.PanelControl = parentArchivedFilePanelControl;
			// A null source panel and a null data member mark this binding as the root.
			parentBinding.DataSourcePanelControl = null;
			parentBinding.DataMember = null;
			entityPanelControlBindingList.Add(parentBinding);

			return true;
		}

		public override Boolean GetTabControls(out List<DevExpress.XtraTab.XtraTabControl> tabControlList)
		{
			tabControlList = new List<DevExpress.XtraTab.XtraTabControl>(0);
			return true;
		}

		public override Boolean GetPanelControls(out List<PanelControl> panelControlList)
		{
			panelControlList = new List<PanelControl>(1);
			panelControlList.Add(parentArchivedFilePanelControl);
			return true;
		}

		#endregion
	}
}
