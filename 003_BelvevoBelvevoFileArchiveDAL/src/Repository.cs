namespace Belvevo.BelvevoFileArchive.DAL
{
	/// <summary>
	/// Repository class is an abstract class that serves as
	/// a starting point for all repositories used for accessing
	/// objects stored in data storages. Repository defines common
	/// Get, Save, Delete, and Find methods for all repository implementations.
	/// </summary>
	public abstract class Repository : BaseRepository
	{
		/// <summary>
		/// Creates a new repository.
		/// </summary>
		protected Repository()
		{			
		}		
	}
}
