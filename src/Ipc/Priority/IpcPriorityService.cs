/*
 * Raises or lowers process priority when the JVM side asks. Start observes incoming messages on
 * the given scheduler and keeps only those with a ChangeProcessPriority payload. It starts or
 * stops the prioritizer according to the payload's flag and emits one Unit per handled message.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Ipc.Messages;
using AudioConnect.Priority;
using AudioConnect.Services;

namespace AudioConnect.Ipc.Priority
{
    public class IpcPriorityService : IStartupService
    {
        private readonly IpcReceiveMessageBus _bus;
        private readonly ProcessPrioritizer _processPrioritizer;


        public IpcPriorityService(IpcReceiveMessageBus bus, ProcessPrioritizer processPrioritizer)
        {
            _bus = bus ?? throw new ArgumentNullException(nameof(bus));
            _processPrioritizer = processPrioritizer ?? throw new ArgumentNullException(nameof(processPrioritizer));
        }


        public IObservable<Unit> Start(IScheduler scheduler)
        {
            return _bus.Stream()
                       .ObserveOn(scheduler)
                       .Where(IsPrioritizeMessage)
                       .Do(message =>
                       {
                           // True starts the prioritizer and false stops it; a repeated request
                           // repeats the same call on the prioritizer.
                           if (message.ChangeProcessPriority.ShouldBeIncreased)
                           {
                               _processPrioritizer.Start();
                           }
                           else
                           {
                               _processPrioritizer.Stop();
                           }
                       })
                       .Select(_ => Unit.Default);
        }

        private static bool IsPrioritizeMessage(IpcJvmMessage message)
        {
            // Unset protobuf message fields read as null, so all other message kinds are dropped
            // here.
            return message.ChangeProcessPriority != null;
        }
    }
}
