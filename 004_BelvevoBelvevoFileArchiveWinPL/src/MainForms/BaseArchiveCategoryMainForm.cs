/*
 * Lays out and wires the archive-category main form. The constructor builds the controls, and the
 * overrides then report them: three panel controls, one tab control, and the bindings that link
 * the two child panels to the parent panel's data. SelectedItem reads the current row of the root
 * panel's binding source as an archive category. The event handler overrides add no behaviour of
 * their own and only call the base implementations.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms
{
	public partial class BaseArchiveCategoryMainForm : EntityMainForm
	{
		#region Constructors

		public BaseArchiveCategoryMainForm()
		{
			// Creates every panel, tab page and split container, so it must run before the Get...
			// overrides are called, since the fields they return stay null until this call.
			InitializeComponent();
        }

		#endregion
		#region Properties

		/// <summary>
		/// Indicates whether the current form is in design mode.
		/// Important: Handles MDI parents as well as non-MDI parents.
		/// </summary>

		protected override Boolean IsInDesignMode
		{
			// Returns true if this form is in design mode or any ancestor control's site reports
			// design mode; the loop climbs Parent links and returns false once it passes the
			// topmost control.
			get
			{
				if (DesignMode == true)
				{
					return true;
				}
				else
				{
					Control parent = this.Parent;
					while (parent != null)
					{
						if ((parent.Site != null) && (parent.Site.DesignMode == true))
						{
							return true;
						}
						else
						{
							parent = parent.Parent;
						}
					}
					return false;
				}
			}
		}

		#endregion

		#region Methods

		public override Boolean GetEntityPanelControlBindings(out List<EntityPanelControlBinding> entityPanelControlBindingList)
		{
			// The capacity of 3 matches the three bindings added below.
			entityPanelControlBindingList = new List<EntityPanelControlBinding>(3);

			// The parent binding has no source panel and no data member, so it is the root that
			// the child bindings hang from.
			EntityPanelControlBinding parentBinding = new EntityPanelControlBinding();
			parentBinding.PanelControl = parentArchiveCategoryPanelControl;
			parentBinding.DataSourcePanelControl = null;
			parentBinding.DataMember = null;
			entityPanelControlBindingList.Add(parentBinding);

			EntityPanelControlBinding archivedFileBinding = new EntityPanelControlBinding();
			archivedFileBinding.PanelControl = childRelatedArchivedFilePanelControl;
			// The child takes its data from the parent panel through the list named in DataMember;
			// the name is a plain string, so a mismatch is not caught at compile time.
			archivedFileBinding.DataSourcePanelControl = parentArchiveCategoryPanelControl;
			archivedFileBinding.DataMember = "ChildRelatedArchivedFileList";
			entityPanelControlBindingList.Add(archivedFileBinding);

			EntityPanelControlBinding watchedFolderBinding = new EntityPanelControlBinding();
			watchedFolderBinding.PanelControl = childRelatedWatchedFolderPanelControl;
			watchedFolderBinding.DataSourcePanelControl = parentArchiveCategoryPanelControl;
			watchedFolderBinding.DataMember = "ChildRelatedWatchedFolderList";
			entityPanelControlBindingList.Add(watchedFolderBinding);

			return true;
		}

		public override Boolean GetTabControls(out List<DevExpress.XtraTab.XtraTabControl> tabControlList)
		{
			// This form has only one tab control, which holds the archived-file and watched-folder
			// pages.
			tabControlList = new List<DevExpress.XtraTab.XtraTabControl>(1);
			tabControlList.Add(archiveCategory_XtraTabControl);
			return true;
		}

		public override Boolean GetPanelControls(out List<PanelControl> panelControlList)
		{
			// Lists the same three panels in the same order as the bindings above.
			panelControlList = new List<PanelControl>(3);
			panelControlList.Add(parentArchiveCategoryPanelControl);
			panelControlList.Add(childRelatedArchivedFilePanelControl);
			panelControlList.Add(childRelatedWatchedFolderPanelControl);
			return true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the currently selected object or null if no object is selected.
		/// </summary>

		public BL.ArchiveCategory SelectedItem
		{
			get
			{
				// The `as` cast gives null, not an exception, when there is no current row or the
				// row is not an archive category.
				return rootPanelControl.bindingSource.Current as BL.ArchiveCategory;
			}
		}

		#endregion

		#region protected virtual Handlers

		/// <summary>
		/// Forwards to the base class unchanged; the handlers that follow do the same.
		/// </summary>
		protected override void PanelControl_ToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			base.PanelControl_ToolBarButtonClick(sender, e);
		}

		protected override void EntityPanelControl_OpenEntityObject(object sender, OpenEntityObjectEventArgs e)
		{
			base.EntityPanelControl_OpenEntityObject(sender, e);
		}

		protected override void EntityPanelControl_QueryPanelReadOnlyStatus(object sender, QueryReadOnlyStatusEventArgs e)
		{
			base.EntityPanelControl_QueryPanelReadOnlyStatus(sender, e);
		}

		protected override void XtraTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			base.XtraTabControl_SelectedPageChanged(sender, e);
		}

		protected override void objectListListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			base.objectListListBox_DrawItem(sender, e);
		}

		#endregion
	}
}
