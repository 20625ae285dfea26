namespace Belvevo.BelvevoFileArchive.BL
{
	using System.ComponentModel;

	using Belvevo.BelvevoFileArchive.DAL;

	/// <summary>
	/// The WatchedFolderBufferedDataSource class lets user interface controls bind to a buffered list of 
	/// WatchedFolder entities.
	/// </summary>
    [DataObject]
    public class WatchedFolderBufferedDataSource : BaseWatchedFolderBufferedDataSource
	{
		/// <summary>
		/// Adds nothing to the base class. The DataObject attribute lets designers offer it as a
		/// data source.
		/// </summary>
		public WatchedFolderBufferedDataSource() : base()
		{
		}
	}
}
