using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

using Belvevo.BelvevoFileArchive.BL;

using Belvevo.BelvevoFileArchive.DAL;

using Belvevo.BelvevoFileArchive.WinPL;

namespace Belvevo.BelvevoFileArchive.WinPL.SearchControls
{
	///<summary>
	///No description has been provided for this generated class.
	///</summary>
	[System.ComponentModel.ToolboxItem(true)]
	public class ArchivedFileSearchControl : BaseArchivedFileSearchControl
	{
		#region ### new constructor ###
		///<summary>
		///No description has been provided for this generated class.
		///</summary>
		public ArchivedFileSearchControl() : base()
		{
			//***
			//*** Perform any additional work specific to this concrete class here.
			//*** In most cases, no additional work will be required.
			//***
		}
		#endregion ### new constructor ###
	}
}
