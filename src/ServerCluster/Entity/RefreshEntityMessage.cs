/*
 * Server message listing the entities to refresh, shaped like RefreshEntityArgs.
 */
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Entity
{
    public class RefreshEntityMessage
    {
        public IList<Object.Entity> Entities { get; set; }
    }
}
