using System;
using System.ComponentModel;
using System.Windows.Forms;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.ArchivedFilePanels
{
	[ToolboxItemAttribute(true)]
	public class ParentArchivedFilePanelControl : BaseParentArchivedFilePanelControl
	{
		#region Properties

		/// <summary>
		/// Indicates whether the current form is in design mode.
		/// Important: Handles MDI parents as well as non-MDI parents.
		/// </summary>

		protected override Boolean IsInDesignMode
		{
			// DesignMode is true only for the component the designer sites directly; a panel
			// nested inside a form needs each ancestor's site checked as well.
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
					// Reached the top of the chain without a designer site.
					return false;
				}
			}
		}

		#endregion

		#region Methods

		public ParentArchivedFilePanelControl()
		{

		}

		#endregion
	}
}
