/*
 * Abstract entity base that passes both constructors, with or without a given instance Guid, to
 * BaseEntityObject.
 */
using System;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.BL
{
  public abstract class EntityObject : BaseEntityObject
  {
    public EntityObject() : base()
    {
    }

    public EntityObject(System.Guid instanceId) : base(instanceId)
    {
    }
  }
}
