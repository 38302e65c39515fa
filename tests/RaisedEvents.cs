using System;
using System.Collections.Concurrent;
using PELDEBEX.Client.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELDEBEX.Client.Access.Event.Tests
{
    /// <summary>
    /// Plays the forms: records what the module bus raises under the given event names, in order.
    /// </summary>
    internal sealed class RaisedEvents
    {
        private readonly BlockingCollection<(string Name, System.EventArgs Args)> m_raised = new BlockingCollection<(string Name, System.EventArgs Args)>();

        public RaisedEvents(params string[] eventNames)
        {
            foreach (var eventName in eventNames)
            {
                ModuleInfoCollection.DefaultModule.SubscribeSupportedEvent(eventName, (sender, e) => m_raised.Add((eventName, e)));
            }
        }

        /// <summary>
        /// The next recorded event whose arguments are a T; events with other arguments are passed over.
        /// </summary>
        public bool TryNext<T>(TimeSpan timeout, out (string Name, T Args) next) where T : System.EventArgs
        {
            while (m_raised.TryTake(out var raised, timeout))
            {
                if (raised.Args is T args)
                {
                    next = (raised.Name, args);
                    return true;
                }
            }
            next = default;
            return false;
        }

        public (string Name, T Args) Next<T>() where T : System.EventArgs
        {
            Assert.True(TryNext<T>(TimeSpan.FromSeconds(5), out var next), $"no event with {typeof(T).Name} was raised");
            return next;
        }
    }
}
