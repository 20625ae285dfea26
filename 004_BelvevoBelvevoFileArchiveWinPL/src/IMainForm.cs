using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// The program's main window: opens the main form of an entity class on a list of its
    /// objects. The search forms and main forms find it as their parent form.
    /// </summary>
    public interface IMainForm
    {
        void OpenMainForm(EntityClass entityClass, IEntityList entityList);
    }
}
