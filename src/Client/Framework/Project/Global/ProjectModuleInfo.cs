/*
 * Defines the project and project-task synchronize event names and the data for project
 * synchronization.
 */
using System;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Framework.Project.Global
{
    public static class ProjectModuleInfo
    {
        public const string SynchronizeChanged = "Project.SynchronizeChanged";
    }

    public static class PsTaskModuleInfo
    {
        public const string SynchronizeChangedEventName = "PsTask.SynchronizeChangedEventName";
    }

    public class SynchronizeProjectArgs : System.EventArgs
    {
        public SynchronizeProjectArgs(ProjectClientRecord record)
        {
            Record = record;
        }

        public ProjectClientRecord Record { get; }

        /// <summary>
        /// Unlike Record, this is not set by the constructor; it stays Guid.Empty until a caller
        /// assigns it.
        /// </summary>
        public Guid UserId { get; set; }
    }
}
