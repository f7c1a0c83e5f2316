/*
 * Answers readiness probes over IPC. Start filters received messages down to backend-ready
 * requests and, for each one, on the given scheduler, logs, sends a fixed ready response and then
 * publishes Ready on the status bus.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Ipc.Messages;
using AudioConnect.Services;
using AudioConnect.Utils;

namespace AudioConnect.Ipc
{
    public class IpcProbeResponder : IStartupService
    {
        /// <summary>
        /// Built once and reused for every probe, so any change to it would alter all later
        /// responses.
        /// </summary>
        private static readonly IpcBackendMessage ReadyResponse = new IpcBackendMessage
        {
            BackendReadyResponse = new IpcIsBackendReadyResponseMessage()
        };

        private readonly IpcReceiveMessageBus _receiver;
        private readonly IpcSendMessageBus _sender;
        private readonly IpcStatusBus _statusBus;

        public IpcProbeResponder(IpcReceiveMessageBus receiver, IpcSendMessageBus sender, IpcStatusBus statusBus)
        {
            _receiver = receiver ?? throw new ArgumentNullException(nameof(receiver));
            _sender = sender ?? throw new ArgumentNullException(nameof(sender));
            _statusBus = statusBus ?? throw new ArgumentNullException(nameof(statusBus));
        }

        public IObservable<Unit> Start(IScheduler scheduler)
        {
            // Emits one Unit per handled request, and repeated probes resend the response and the
            // Ready status each time. Nothing runs until the returned stream is subscribed.
            return _receiver
                .Stream()
                .Where(IsRequest())
                .ObserveOn(scheduler)
                .Do(_ => SendReady())
                .Select(t => Unit.Default);
        }

        private static Func<IpcJvmMessage, bool> IsRequest()
        {
            return t => t.BackendReadyRequest != null;
        }

        private void SendReady()
        {
            Logger.Info("Connection ready");
            _sender.Send(ReadyResponse);
            SendIpcReady();
        }

        private void SendIpcReady()
        {
            _statusBus.Send(IpcStatus.Ready);
        }
    }
}
