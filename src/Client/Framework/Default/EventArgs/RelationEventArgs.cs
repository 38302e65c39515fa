/*
 * Defines two event arguments for relation changes. One carries the entity, the type of the
 * related items and their ids; the other wraps one EntityRelationClientRecord. All values are set
 * in the constructors and exposed read-only.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Framework.Default.EventArgs
{
    public class RelationEventArgs : System.EventArgs
    {
        public RelationEventArgs(Entity entity, EntityType itemType, IList<Guid> itemIds)
        {
            Entity = entity;
            ItemType = itemType;
            ItemIds = itemIds;
        }

        public Entity Entity { get; }

        public EntityType ItemType { get; }

        public IList<Guid> ItemIds { get; }
    }

    public class SynchronizeEntityRelationArgs : System.EventArgs
    {
        public SynchronizeEntityRelationArgs(EntityRelationClientRecord record)
        {
            Record = record;
        }

        public EntityRelationClientRecord Record { get; }
    }
}
