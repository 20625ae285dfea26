using System;
using System.Windows.Forms;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms
{
	public class ArchiveCategoryMainForm : BaseArchiveCategoryMainForm
	{
		#region Methods

		public ArchiveCategoryMainForm()
		{

		}

		#endregion

		#region Properties

		/// <summary>
		/// Indicates whether the current form is in design mode.
		/// Important: Handles MDI parents as well as non-MDI parents.
		/// </summary>

		protected override Boolean IsInDesignMode
		{
			// DesignMode is true only for the form the designer hosts directly, so also walk up
			// the parents and report design mode if any ancestor's site does.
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
	}
}
