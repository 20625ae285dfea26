namespace Belvevo.BelvevoFileArchive.BL
{
	using System.ComponentModel;
	using System.Data.SqlClient;

	using Belvevo.BelvevoFileArchive.DAL;

	/// <summary>
	/// The ArchivedFileBufferedDataSource class lets user interface controls bind to a buffered list of 
	/// ArchivedFile entities.
	/// </summary>
    [DataObject]
    public class ArchivedFileBufferedDataSource : BaseArchivedFileBufferedDataSource
	{
		/// <summary>
		/// Adds nothing to the base class. The DataObject attribute lets designers offer it as a
		/// data source.
		/// </summary>
		public ArchivedFileBufferedDataSource() : base()
		{
		}
	}
}
