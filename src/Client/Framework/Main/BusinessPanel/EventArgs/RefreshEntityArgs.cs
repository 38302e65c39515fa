/*
 * Carries the list of entities to refresh; tests see it raised under MainModuleInfo.RefreshEntity
 * after each relation message.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs
{
    public class RefreshEntityArgs : System.EventArgs
    {
        public RefreshEntityArgs(IList<Entity> entities)
        {
            Entities = entities;
        }

        public IList<Entity> Entities { get; }
    }
}
