/*
 * Concrete factory that inherits all of BaseClassFactory's behaviour unchanged.
 */
namespace Belvevo.BelvevoFileArchive.BL
{
  public class ClassFactory : BaseClassFactory
  {
    public ClassFactory()
    {
    }
  }
}
