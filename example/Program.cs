/*
 * Runs one JSON batch file through ClientEvent and prints every module-bus event it raises.
 * Printers are subscribed on the default module before anything else. A session and the loading
 * flag are set, and the client reports itself connected. The file's text is handed over, then the
 * program waits for held list views to be raised before it stops.
 */
using System;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Client.Global;
using PELDEBEX.Client.Framework.Communication.Global;
using PELDEBEX.Client.Framework.Default.Types;
using PELDEBEX.Client.Framework.People.Global;

namespace PELDEBEX.Client.Access.Event.Example
{
    /// <summary>
    /// Plays the library's two callers: the server connection, which hands a JSON batch to ClientEvent,
    /// and the forms, which print what the module bus raises.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono Example.exe <batch.json>");
                return 2;
            }

            var eventNames = new[]
            {
                "modifyClicked", "deleteClicked", PeopleModuleInfo.ContactSynchronizeChanged,
                RelationModuleInfo.RelationChanged, MainModuleInfo.RefreshEntity, AppConstants.ReloginRequest
            };
            foreach (var eventName in eventNames)
            {
                ModuleInfoCollection.DefaultModule.SubscribeSupportedEvent(eventName, (sender, e) => Console.WriteLine($"EVENT {eventName} {e.GetType().Name} {JsonConvert.SerializeObject(e)}"));
            }

            ClientEvent.Instance.SessionId = Guid.NewGuid();
            Global.Global.IsFinishedLoading = true;
            // Connected is reported before the batch so that its messages are not dropped.
            ClientEvent.Instance.RaiseConnectionStatus(null, new ConnectionStatusEventArgs(ConnectionStatus.Connected, "example"));
            ClientEvent.Instance.ReceiveMessage(File.ReadAllText(args[0]));

            // Waits past the longest hold of a batch, plus one quiet interval and one spare
            // second, so that held list views are raised before Stop; with the defaults that is 5
            // + 1 + 1 = 7 seconds.
            Thread.Sleep(TimeSpan.FromSeconds(Global.Global.MessageMaxCachedTime + Global.Global.MessageTimeCheckInterval + 1));
            ClientEvent.Instance.Stop();
            return 0;
        }
    }
}
