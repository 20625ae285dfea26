/*
 * Activity-log search form whose empty constructor leaves all of its behaviour to the base search
 * form.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.SearchForms
{
	public class ActivityLogSearchForm : BaseActivityLogSearchForm
	{
		#region Methods

		public ActivityLogSearchForm()
		{

		}

		#endregion
	}
}
