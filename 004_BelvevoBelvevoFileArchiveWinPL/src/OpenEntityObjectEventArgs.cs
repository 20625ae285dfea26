using System;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    public delegate void OpenEntityObjectEventHandler(object sender, OpenEntityObjectEventArgs e);

    /// <summary>
    /// Asks for the main form of the object of EntityClass whose id is ObjectId (a lookup's value).
    /// </summary>
    public class OpenEntityObjectEventArgs : EventArgs
    {
        private EntityClass entityClass;
        private IIdentifier objectId;

        public OpenEntityObjectEventArgs(EntityClass entityClass, IIdentifier objectId)
        {
            this.entityClass = entityClass;
            this.objectId = objectId;
        }

        public EntityClass EntityClass
        {
            get { return entityClass; }
        }

        public IIdentifier ObjectId
        {
            get { return objectId; }
        }
    }
}
