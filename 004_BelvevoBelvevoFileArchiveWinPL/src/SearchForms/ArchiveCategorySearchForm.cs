using System.Windows.Forms;

using WinPL = Belvevo.BelvevoFileArchive.WinPL;
using BL = Belvevo.BelvevoFileArchive.BL;

namespace Belvevo.BelvevoFileArchive.WinPL.SearchForms
{
	/// <summary>
	/// Adds nothing to BaseArchiveCategorySearchForm; all search behaviour comes from that base.
	/// </summary>
	public class ArchiveCategorySearchForm : BaseArchiveCategorySearchForm
	{
		#region Methods

		public ArchiveCategorySearchForm()
		{

		}

		#endregion
	}
}
