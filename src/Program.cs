/*
 * Runs the backend: it reads the options, turns on file logging and error reporting when asked,
 * builds the buses, the device store and the services that share them, connects both sockets to
 * the companion, then starts every service on the background scheduler and blocks reading messages
 * until the message link ends. Leaving the using blocks stops the services first and closes the
 * sockets last.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using AudioConnect.Analytics;
using AudioConnect.Audio;
using AudioConnect.Audio.Capture;
using AudioConnect.Audio.Converter;
using AudioConnect.Devices;
using AudioConnect.Ipc;
using AudioConnect.Ipc.Analytics;
using AudioConnect.Ipc.Audio;
using AudioConnect.Ipc.Capture;
using AudioConnect.Ipc.Devices;
using AudioConnect.Ipc.Messages;
using AudioConnect.Ipc.Network;
using AudioConnect.Ipc.Priority;
using AudioConnect.Ipc.Startup;
using AudioConnect.Network;
using AudioConnect.Priority;
using AudioConnect.Rx;
using AudioConnect.Services;
using AudioConnect.Startup;
using AudioConnect.Utils;

namespace AudioConnect
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            IpcConfig config;
            try
            {
                // Unreadable options end the run with code 1 and the message on standard error;
                // only InvalidOperationException is caught, so any other error propagates.
                config = new ArgsReader().Read(args);
            }
            catch (InvalidOperationException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }

            if (config.LogsFolder != null) Logger.SetLogsFolder(config.LogsFolder);
            if (config.ErrorUserId != null) AnalyticsConfig.EnableErrorReporting(config.AppVersion, config.ErrorUserId);

            var receiveBus = new IpcReceiveMessageBus();
            var sendBus = new IpcSendMessageBus();
            var statusBus = new IpcStatusBus();
            var audioBus = new IpcAudioBus();
            var store = new AudioSourceStore();
            var schedulers = new Schedulers();
            var captureStarter = new IpcCaptureStarter(audioBus, store, new AudioCaptureFactory(), new AudioConverterFactory(), new SilencePlayer());
            var services = new IStartupService[]
            {
                new IpcProbeResponder(receiveBus, sendBus, statusBus),
                new IpcSourceDevicesService(store, statusBus, sendBus),
                new IpcNetworkInfoService(new NetworkInfoProvider(), statusBus, sendBus),
                new IpcCaptureService(receiveBus, sendBus, captureStarter),
                new WindowsStartupService(new WindowsStartup(), receiveBus, sendBus, schedulers),
                new AnalyticsStartupService(receiveBus),
                new IpcPriorityService(receiveBus, new ProcessPrioritizer(config.MainProcessId))
            };

            // The link subscribes to the send and audio buses in its constructor, before any
            // service is started on the next line.
            using (var link = new IpcLink(config.Socket, sendBus, audioBus))
            using (new CompositeDisposable(services.Select(service => Start(service, schedulers.Background))))
            {
                Logger.Info("Connected to the companion process");
                // Blocks the main thread; once the message link ends, the services stop, the link
                // is disposed and 0 is returned.
                link.Receive(receiveBus);
            }

            return 0;
        }

        /// <summary>
        /// A service whose stream fails is logged, reported and started again, so one bad request
        /// doesn't end it for good.
        /// </summary>
        private static IDisposable Start(IStartupService service, IScheduler scheduler)
        {
            // An error is logged and reported, then the service is subscribed again one second
            // later, with no limit; a stream that completes is not restarted.
            return service.Start(scheduler)
                .DoOnError(e =>
                {
                    Logger.Error($"{service.GetType().Name} failed: {e.Message}");
                    Analytics.Analytics.SendException(e);
                })
                .DelayedRetry(TimeSpan.FromSeconds(1))
                .Subscribe();
        }
    }
}
