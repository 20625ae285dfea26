/*
 * Concrete watched folder panel, offered in the designer toolbox, adding nothing to
 * BaseParentWatchedFolderPanelControl.
 */
using System.ComponentModel;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.WatchedFolderPanels
{
	[ToolboxItem(true)]
	public class ParentWatchedFolderPanelControl : BaseParentWatchedFolderPanelControl
	{
		#region Methods

		public ParentWatchedFolderPanelControl()
		{

		}

		#endregion
	}
}
