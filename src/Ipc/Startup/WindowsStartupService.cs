/*
 * Answers JVM requests about launching the app at Windows startup. Start observes incoming
 * messages on the given scheduler and flattens each one through HandleMessage, which picks one
 * handler by payload. The enable and disable handlers first change the startup setting. Then, like
 * a plain query, they read the current state for the given path and push a WindowsStartupResponse
 * onto the send bus.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Ipc.Messages;
using AudioConnect.Rx;
using AudioConnect.Services;
using AudioConnect.Startup;
using AudioConnect.Utils;

namespace AudioConnect.Ipc.Startup
{
    public class WindowsStartupService : IStartupService
    {
        private readonly WindowsStartup _startup;
        private readonly IpcReceiveMessageBus _receiveBus;
        private readonly IpcSendMessageBus _sendBus;
        private readonly ISchedulers _schedulers;


        public WindowsStartupService(WindowsStartup startup, IpcReceiveMessageBus receiveBus, IpcSendMessageBus sendBus, ISchedulers schedulers)
        {
            _startup = startup ?? throw new ArgumentNullException(nameof(startup));
            _receiveBus = receiveBus ?? throw new ArgumentNullException(nameof(receiveBus));
            _sendBus = sendBus ?? throw new ArgumentNullException(nameof(sendBus));
            _schedulers = schedulers ?? throw new ArgumentNullException(nameof(schedulers));
        }

        public IObservable<Unit> Start(IScheduler scheduler)
        {
            // SelectMany merges the handler streams, so a slow handler does not hold back later
            // messages, and their work may overlap.
            return _receiveBus.Stream()
                              .ObserveOn(scheduler)
                              .SelectMany(HandleMessage);
        }

        private IObservable<Unit> HandleMessage(IpcJvmMessage message)
        {
            // The checks run in this order, so a message with several payloads is handled only for
            // the first one set; a message with none gives an empty stream.
            if (message.WindowsStartupRequest != null)
            {
                Logger.Info("Handling windows startup request...");
                return Handle(message.WindowsStartupRequest);
            }
            
            if (message.DisableWindowsStartup != null)
            {
                Logger.Info("Disable windows startup...");
                return Handle(message.DisableWindowsStartup);
            }
            
            if (message.EnableWindowsStartup != null)
            {
                Logger.Info("Enabling windows startup...");
                return Handle(message.EnableWindowsStartup);
            }

            return Observable.Empty<Unit>();
        }

        private IObservable<Unit> Handle(IpcWindowsStartupRequestMessage request)
        {
            return QueryAndSendStartupSettings(request.Path);
        }

        private IObservable<Unit> Handle(IpcEnableWindowsStartupMessage enable)
        {
            // StartMinimized true passes the argument --minimized, and false passes null.
            // Observable.Start runs the change on the default scheduler, and the settings query
            // starts only after the change has produced its value.
            return Observable.Start(() => _startup.LaunchOnStartup(enable.Path, enable.StartMinimized ? "--minimized" : null))
                             .SelectMany(_ => QueryAndSendStartupSettings(enable.Path));
        }

        private IObservable<Unit> Handle(IpcDisableWindowsStartupMessage disable)
        {
            // The disable call takes no path; the path is used only to report the resulting state.
            return Observable.Start(() => _startup.Disable())
                             .SelectMany(_ => QueryAndSendStartupSettings(disable.Path));
        }

        private IObservable<Unit> QueryAndSendStartupSettings(string path)
        {
            // Emits one Unit after the response has been sent on the bus.
            return QueryStartSettings(path)
                         .Select(t => new IpcBackendMessage {WindowsStartupResponse = t})
                         .Do(t => _sendBus.Send(t))
                         .Select(_ => Unit.Default);
        }

        private IObservable<IpcWindowsStartupResponseMessage> QueryStartSettings(string path)
        {
            return Observable.Start(() =>
            {

                // The minimized check runs first, so a matching entry reports both flags true
                // without calling IsLaunchedOnStartup. Otherwise the result is either started
                // normally or not started at all.
                if (IsStartingMinimized(path))
                {
                    return new IpcWindowsStartupResponseMessage()
                    {
                        IsStarting = true,
                        IsStartingMinimized = true
                    };
                }

                if (_startup.IsLaunchedOnStartup(path))
                {
                    return new IpcWindowsStartupResponseMessage()
                    {
                        IsStarting = true,
                        IsStartingMinimized = false
                    };
                }
                
                return new IpcWindowsStartupResponseMessage()
                {
                    IsStarting = false,
                    IsStartingMinimized = false
                };
            });
        }

        private bool IsStartingMinimized(string path)
        {
            // True when the path is registered with any of the known minimized arguments; an empty
            // argument list gives false.
            return StartupConstants.StartMinimizedArgs.Any(arg => _startup.IsLaunchedOnStartupWithArguments(path, arg));
        }
    }
}
