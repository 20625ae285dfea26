using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraGrid;

namespace Belvevo.BelvevoFileArchive.WinPL.MainForms.WatchedFolderPanels
{
	/// <summary>
	/// Panel designed to be the right hand panel to show the child records that a selected record of the left hand panel is related to.
	/// </summary>
	[ToolboxItem(true)]
	public class ChildRelatedArchivedFilePanelControl : BaseChildRelatedArchivedFilePanelControl
	{
		#region Private constants

		#endregion

		#region Private enum declarations

		#endregion

		#region Private type declarations

		#endregion

		#region Private static data

		#endregion

		#region Private state data

		#endregion

		#region Construction

		public ChildRelatedArchivedFilePanelControl()
		{
		}
		#endregion

		#region Private functions

		#endregion

		#region Protected functions

		/// <summary>
		/// Also true when any control above this panel is being designed, because the inherited
		/// DesignMode only checks this panel's own site.
		/// </summary>
		protected override bool IsInDesignMode 
		{
			get 
			{ 
				if ( base.DesignMode )
					return true;

				// The walk stops at the top-level control, whose Parent is null, so an unparented
				// panel outside a designer reports false.
				Control current = base.Parent;

				while ( null != current )
				{
					// When a UserControl is in edit mode in Visual Studio, its ISite
					// object will exist and DesignMode will be true.  When user code is
					// executing, ISite will be null and you'll know it's at runtime.
					// Step up the parent tree
					if ( ( current.Site != null ) && current.Site.DesignMode  )
						return true;

					current = current.Parent;
				}

				return false; 
			}
		}

		#endregion

		#region Public functions
		#endregion
	}
}
