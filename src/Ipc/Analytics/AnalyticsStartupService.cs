/*
 * Turns the error-reporting switches that arrive on the IPC receive bus into calls that enable or
 * disable error reporting in AnalyticsConfig. Only messages carrying one of the two switches pass,
 * and a message is applied on the given scheduler only when it changes the on/off state from the
 * previous one.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using AudioConnect.Ipc.Messages;
using AudioConnect.Services;

namespace AudioConnect.Ipc.Analytics {
  public class AnalyticsStartupService : IStartupService {
    private readonly IpcReceiveMessageBus _receiveBus;

    public AnalyticsStartupService(IpcReceiveMessageBus receiveBus) {
      _receiveBus = receiveBus;
    }

    public IObservable<Unit> Start(IScheduler scheduler) {
      return 
        _receiveBus.Stream()
          .Where(t => t.EnableErrorReporting != null || t.DisableErrorReporting != null)
          .DistinctUntilChanged(IsEnabled)
          .ObserveOn(scheduler)
          .Do(OnMessage)
          .Select(_ => Unit.Default);
    }

    private static bool IsEnabled(IpcJvmMessage t) {
      return t.EnableErrorReporting != null;
    }

    private static void OnMessage(IpcJvmMessage message) {
      // A message carrying both switches counts as enable here, in line with IsEnabled.
      if (message.EnableErrorReporting != null) {
        AudioConnect.Analytics.AnalyticsConfig.EnableErrorReporting(message.EnableErrorReporting.AppVersion, message.EnableErrorReporting.RandomUserId);
      } else {
        AudioConnect.Analytics.AnalyticsConfig.DisableErrorReporting();
      }
    }
  }
}
