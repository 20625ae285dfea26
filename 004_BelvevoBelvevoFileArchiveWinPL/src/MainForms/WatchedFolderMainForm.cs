/*
 * Concrete watched folder form that MainWindow opens, adding nothing to its base.
 */
namespace Belvevo.BelvevoFileArchive.WinPL.MainForms
{
	public class WatchedFolderMainForm : BaseWatchedFolderMainForm
	{
		#region Methods

		public WatchedFolderMainForm()
		{

		}

		#endregion
	}
}
