/*
 * Drives audio capture from IPC commands: start and stop messages from the receive bus are
 * observed on the given scheduler, and each one replaces the previous capture pipeline through
 * SwitchMap. A start runs IpcCaptureStarter, sends every capture failure back over the send bus as
 * an error message, and sends a single started notification once the starter reports success.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Errors;
using AudioConnect.Ipc.Messages;
using AudioConnect.Rx;
using AudioConnect.Services;
using AudioConnect.Utils;

namespace AudioConnect.Ipc.Capture {
  public class IpcCaptureService : IStartupService {
    private readonly IpcReceiveMessageBus _bus;
    private readonly IpcSendMessageBus _messageSenderBus;
    private readonly IpcCaptureStarter _captureStarter;

    public IpcCaptureService(IpcReceiveMessageBus messageReceiverBus, IpcSendMessageBus messageSenderBus, IpcCaptureStarter captureStarter) {
      _bus = messageReceiverBus ?? throw new ArgumentNullException(nameof(messageReceiverBus));
      _messageSenderBus = messageSenderBus ?? throw new ArgumentNullException(nameof(messageSenderBus));
      _captureStarter = captureStarter ?? throw new ArgumentNullException(nameof(captureStarter));
    }

    public IObservable<Unit> Start(IScheduler scheduler) {
      return _bus
        .Stream()
        .ObserveOn(scheduler)
        .Where(IsCaptureMessage)
        .SwitchMap(message => {
          if (message.StartCapture != null) {
            Logger.Info("Starting a capture...");
            return StartCapture(message);
          } else {
            // Stop maps to an empty sequence, so nothing new starts; ending the running capture
            // depends on SwitchMap dropping the previous inner sequence when this message arrives.
            Logger.Info("Stopping the capture...");
            return Observable.Empty<Unit>();
          }
        });
    }

    private IObservable<Unit> StartCapture(IpcJvmMessage message) {
      // Shared between the starter's Do callback, which sets it, and the polling Interval below,
      // which reads it.
      var hasStarted = false;
      // Polls every 50 ms until hasStarted is true, sends one started notification, then completes
      // without emitting; e.g. a start reported at 120 ms is announced at the next tick, around
      // 150 ms.
      var sendStartedNotification = Observable
        .Interval(TimeSpan.FromMilliseconds(50))
        .Where(t => hasStarted)
        .Do(t => NotifySuccessfullyStarted())
        .Take(1)
        .IgnoreElements()
        .Select(t => Unit.Default);

      return
        _captureStarter
          .Start(message.StartCapture)
          .Do(eitherFailedOrStarted => {
            // Left carries a capture failure and is forwarded as an error message; Right carries
            // the started flag, so a false arriving before the next poll tick holds the
            // notification back.
            switch (eitherFailedOrStarted.Case) {
              case LanguageExt.LeftCase<Exception, bool> left:
                OnCaptureError(left);
                break;

              case LanguageExt.RightCase<Exception, bool> right:
                hasStarted = right;
                break;

              default:
                throw new ArgumentOutOfRangeException();
            }
          })
          .IgnoreElements()
          .Select(t => Unit.Default)
          .Merge(sendStartedNotification);
    }

    private static bool IsCaptureMessage(IpcJvmMessage message) {
      return message.StartCapture != null || message.StopCapture != null;
    }

    private void NotifySuccessfullyStarted() {
      _messageSenderBus.Send(new IpcBackendMessage {
        CaptureSuccessfullyStarted = new IpcCaptureSuccessfullyStartedMessage()
      });
    }

    private void OnCaptureError(Exception exception) {
      _messageSenderBus.Send(new IpcBackendMessage {
        CaptureError = ToCaptureError(exception)
      });
    }

    private static IpcCaptureErrorMessage ToCaptureError(Exception exception) {
      // Only the outer exception's stack trace is sent, while ExceptionAndCauses gets one entry
      // for each exception returned by GetSelfAndInnerExceptions, added through the collection
      // initializer.
      return new IpcCaptureErrorMessage {
        StackTrace = exception.StackTrace,
        ExceptionAndCauses = {
          exception
            .GetSelfAndInnerExceptions()
            .Select(CreateIpcCaptureException)
        }
      };
    }

    private static IpcCaptureException CreateIpcCaptureException(Exception input) {
      // Uses the short type name, not the full one.
      return new IpcCaptureException {
        ClassName = input.GetType().Name,
        ErrorMessage = input.Message,
        HResult = input.TryGetHResult()
      };
    }
  }
}
