using System;
using System.ComponentModel;
using System.Windows.Forms;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchiveCategoryPanels
{
	[ToolboxItemAttribute(true)]
	public class ChildRelatedWatchedFolderPanelControl : BaseChildRelatedWatchedFolderPanelControl
	{
		#region Properties

		/// <summary>
		/// Indicates whether the current form is in design mode.
		/// Important: Handles MDI parents as well as non-MDI parents.
		/// </summary>

		protected override Boolean IsInDesignMode
		{
			// DesignMode is true only for the component the designer sites directly; a panel
			// nested in a form or tab page needs its ancestors checked as well.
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
					// No ancestor is sited in a designer, so this is runtime.
					return false;
				}
			}
		}

		#endregion

		#region Methods

		public ChildRelatedWatchedFolderPanelControl()
		{

		}

		#endregion
	}
}
