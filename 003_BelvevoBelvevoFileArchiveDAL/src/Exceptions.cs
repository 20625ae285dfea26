/*
 * Repository failures as exceptions. DALException takes the name of a RepositoryExceptionMessage
 * member as its message, and the collision exceptions add Collision descriptions to that name. A
 * Collision builds its text once, in its constructor, and ToString returns that text. So the
 * message of a single or multiple collision is the enum name, a colon and the descriptions.
 */
using System;
using System.Collections.Generic;

namespace Belvevo.BelvevoFileArchive.DAL
{
    /// <summary>
    /// A repository failure; database errors come as its inner exception.
    /// </summary>
    public class DALException : ApplicationException
    {
        /// <summary>
        /// The message is the enum member's name, such as "UpdateCollisionDetected", not a
        /// sentence.
        /// </summary>
        public DALException(RepositoryExceptionMessage message)
            : base(message.ToString())
        {
        }

        public DALException(RepositoryExceptionMessage message, Exception inner)
            : base(message.ToString(), inner)
        {
        }
    }

    /// <summary>
    /// A save or delete that met a row changed by another user (Update) or gone (Delete).
    /// </summary>
    public class Collision
    {
        private CollisionType collisionType;
        private string description;

        public Collision(EntityClass entityClass, IIdentifier objectId, CollisionType collisionType, string user, DateTime timestamp)
        {
            this.collisionType = collisionType;
            // Only an Update collision uses user and timestamp; for Delete they are ignored.
            // Example: an Update on an ArchivedFile gives "ArchivedFile <id> was changed by <user>
            // at <timestamp>", with the timestamp formatted by DateTime.ToString.
            if (collisionType == CollisionType.Update)
                description = entityClass + " " + objectId + " was changed by " + user + " at " + timestamp;
            else
                description = entityClass + " " + objectId + " no longer exists";
        }

        public CollisionType CollisionType
        {
            get { return collisionType; }
        }

        public override string ToString()
        {
            return description;
        }
    }

    public class CollisionList : List<Collision>
    {
    }

    public class SingleCollisionException : DALException
    {
        private Collision collision;

        public SingleCollisionException(RepositoryExceptionMessage message, EntityClass entityClass, IIdentifier objectId, CollisionType collisionType, string user, DateTime timestamp)
            : base(message)
        {
            collision = new Collision(entityClass, objectId, collisionType, user, timestamp);
        }

        public Collision Collision
        {
            get { return collision; }
        }

        public override string Message
        {
            get { return base.Message + ": " + collision; }
        }
    }

    /// <summary>
    /// The collisions met while saving or deleting a list; the other objects were written.
    /// </summary>
    public class MultipleCollisionException : DALException
    {
        private CollisionList collisionList;

        public MultipleCollisionException(RepositoryExceptionMessage message, CollisionList collisionList)
            : base(message)
        {
            this.collisionList = collisionList;
        }

        public override string Message
        {
            // string.Join calls each Collision's ToString, so with message
            // MultipleCollisionsDetected two collisions give "MultipleCollisionsDetected: first;
            // second".
            get { return base.Message + ": " + string.Join("; ", collisionList); }
        }
    }
}
