/*
 * Watched-folder search form whose empty constructor leaves all of its behaviour to the base
 * search form class.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.SearchForms
{
	public class WatchedFolderSearchForm : BaseWatchedFolderSearchForm
	{
		#region Methods

		public WatchedFolderSearchForm()
		{

		}

		#endregion
	}
}
