/*
 * Holds task event names; tests see PropertiesChanged raised with one task list view.
 */
namespace PELDEBEX.Client.Framework.Task.Global
{
    public static class TaskModuleInfo
    {
        public const string PropertiesChanged = "Task.PropertiesChanged";
        public const string RefreshTaskList = "Task.RefreshTaskList";
        public const string TodoDataChanged = "Task.TodoDataChanged";
    }
}
