using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
    /// <summary>
    /// The process-wide class factory. While Settings.CreateClassFactory is true the first use
    /// creates a ClassFactory; set ClassFactory to use another.
    /// </summary>
    public static class Global
    {
        private static IClassFactory classFactory;

        public static IClassFactory ClassFactory
        {
            get
            {
                if (classFactory == null && Settings.CreateClassFactory) classFactory = new ClassFactory();
                return classFactory;
            }
            set { classFactory = value; }
        }
    }
}
