/*
 * Publishes network information over IPC while the IPC link is ready. Start subscribes to the
 * status bus and passes each status through WatchIfReady, which gives provider updates for Ready
 * and nothing for NotReady; the results are flattened with SwitchMap. Each message is wrapped in
 * an IpcBackendMessage and pushed onto the send bus, then reduced to Unit.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Ipc.Messages;
using AudioConnect.Network;
using AudioConnect.Rx;
using AudioConnect.Services;

namespace AudioConnect.Ipc.Network
{
    public class IpcNetworkInfoService : IStartupService
    {
        private readonly IpcSendMessageBus _messageBus;
        private readonly NetworkInfoProvider _provider;
        private readonly IpcStatusBus _statusBus;

        public IpcNetworkInfoService(NetworkInfoProvider provider, IpcStatusBus statusBus, IpcSendMessageBus messageBus)
        {
            _provider = provider ?? throw new ArgumentNullException(nameof(provider));
            _statusBus = statusBus ?? throw new ArgumentNullException(nameof(statusBus));
            _messageBus = messageBus ?? throw new ArgumentNullException(nameof(messageBus));
        }

        public IObservable<Unit> Start(IScheduler scheduler)
        {
            return _statusBus.Stream()
                             .SwitchMap(status => WatchIfReady(status, scheduler))
                             .Do(Send)
                             .Select(t => Unit.Default);
        }

        private void Send(IpcNetworkInfoMessage message)
        {
            _messageBus.Send(new IpcBackendMessage {NetworkInfo = message});
        }

        private IObservable<IpcNetworkInfoMessage> WatchIfReady(IpcStatus status, IScheduler scheduler)
        {
            switch (status)
            {
                case IpcStatus.Ready:
                    return WatchNetworkInfo(scheduler);
                case IpcStatus.NotReady:
                    return Observable.Empty<IpcNetworkInfoMessage>();
                // Any status other than Ready or NotReady ends the whole Start stream with an
                // error instead of being ignored.
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        private IObservable<IpcNetworkInfoMessage> WatchNetworkInfo(IScheduler scheduler)
        {
            // Provider output is mapped to messages and wrapped in DelayedRetry with a
            // three-second interval.
            return _provider.Start(scheduler)
                            .Select(CreateMessage)
                            .DelayedRetry(TimeSpan.FromSeconds(3));
        }

        private static IpcNetworkInfoMessage CreateMessage(NetworkInfo info)
        {
            // Repeated protobuf fields are read-only, so the collection-initializer syntax adds
            // all addresses to them instead of assigning a new list.
            return new IpcNetworkInfoMessage
            {
                BroadcastAddresses = {info.BroadcastAddresses},
                LocalIpAddresses = {info.LocalAddresses}
            };
        }
    }
}
