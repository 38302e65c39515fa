/*
 * Server message for a relation change; tests show Auto raised as RelationChanged and Manual as
 * RelationChangedManual, each followed by a RefreshEntity for its entity.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Relation
{
    public class RelationMessage
    {
        public RelationMessageType MessageType { get; set; }

        public Object.Entity Entity { get; set; }

        public EntityType ItemType { get; set; }

        public IList<Guid> ItemIds { get; set; }
    }

    public enum RelationMessageType
    {
        Auto,
        Manual
    }

    public class EntityRelationClientRecord
    {
    }
}
