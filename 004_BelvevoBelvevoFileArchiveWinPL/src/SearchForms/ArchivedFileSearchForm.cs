/*
 * Archived-file search form whose empty constructor leaves all of its behaviour to the base search
 * form class.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.SearchForms
{
	public class ArchivedFileSearchForm : BaseArchivedFileSearchForm
	{
		#region Methods

		public ArchivedFileSearchForm()
		{

		}

		#endregion
	}
}
