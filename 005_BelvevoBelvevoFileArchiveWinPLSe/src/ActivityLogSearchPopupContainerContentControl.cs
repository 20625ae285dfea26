namespace Belvevo.BelvevoFileArchive.WinPL.SearchControls
{
	///<summary>
	///No description has been provided for this generated class.
	///</summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class ActivityLogSearchPopupContainerContentControl : BaseActivityLogSearchPopupContainerContentControl
	{
		///<summary>
		///No description has been provided for this generated class.
		///</summary>
		public ActivityLogSearchPopupContainerContentControl()
			: base()
		{	
			//***
			//*** Perform any additional work specific to this concrete class here.
			//*** In most cases, no additional work will be required.
			//***
		}
	}
}
