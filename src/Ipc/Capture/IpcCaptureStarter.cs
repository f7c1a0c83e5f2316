/*
 * Builds and runs one capture for a start message. It looks up the requested device in the first
 * device list from AudioSourceStore and creates an audio capture plus a format converter that feed
 * a NetworkCapture on the audio bus. It reports the outcome as an Either stream, with optional
 * silence playback merged in. Capture failures become a single Left value, while an unknown device
 * ends the stream with an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using AudioConnect.Analytics;
using AudioConnect.Audio;
using AudioConnect.Audio.Capture;
using AudioConnect.Audio.Converter;
using AudioConnect.Devices;
using AudioConnect.Errors;
using AudioConnect.Ipc.Audio;
using AudioConnect.Ipc.Messages;
using AudioConnect.Rx;
using AudioConnect.Utils;
using LanguageExt;
using static LanguageExt.Prelude;

namespace AudioConnect.Ipc.Capture {
  public class IpcCaptureStarter {
    private readonly IpcAudioBus _bus;
    private readonly AudioSourceStore _store;
    private readonly AudioCaptureFactory _audioCaptureFactory;
    private readonly AudioConverterFactory _converterFactory;
    private readonly SilencePlayer _silencePlayer;

    public IpcCaptureStarter(IpcAudioBus bus, AudioSourceStore store, AudioCaptureFactory audioCaptureFactory, AudioConverterFactory converterFactory, SilencePlayer silencePlayer) {
      _bus = bus ?? throw new ArgumentNullException(nameof(bus));
      _store = store ?? throw new ArgumentNullException(nameof(store));
      _audioCaptureFactory = audioCaptureFactory ?? throw new ArgumentNullException(nameof(audioCaptureFactory));
      _converterFactory = converterFactory ?? throw new ArgumentNullException(nameof(converterFactory));
      _silencePlayer = silencePlayer ?? throw new ArgumentNullException(nameof(silencePlayer));
    }

    public IObservable<Either<Exception, bool>> Start(IpcStartCaptureMessage message) {
      return _store
        .FindAllStream()
        .Take(1)
        .Select(t => FindDevice(t, message.DeviceId))
        .SelectMany(device => {
          return Observable
            .Merge(
              Observable
                .Defer(() => Observable.Return(Create(device, message.TargetFormat, message.EventSyncEnabled)))
                .SelectMany(capture => capture.Start().Finally(capture.Dispose))
                .Select(Right<Exception, bool>)
                .DoOnError(OnCaptureError)
                .Catch((Exception e) => Observable.Return((Either<Exception, bool>) e)),
              PlaySilenceIfNecessary(device, message)
            );
        });
    }

    private IObservable<Either<Exception, bool>> PlaySilenceIfNecessary(SourceDevice device, IpcStartCaptureMessage message) {
      // Silence plays only when the message asks for it and the device is not an input device.
      if (!message.PlaySilenceEnabled) {
        return Observable.Empty<Either<Exception, bool>>();
      }

      if (device.DataFlow == NAudio.CoreAudioApi.DataFlow.Capture) {
        Logger.Info($"Not playing silence as {device.DisplayName} is a Input device");
        return Observable.Empty<Either<Exception, bool>>();
      }

      // Silence failures are reported to analytics and swallowed, and the sequence emits no
      // values, so it only keeps silence playing while the merged stream is subscribed.
      return
        _silencePlayer
          .Start(device, message.TargetFormat.ToWaveFormat())
          .DoOnError(ex => {
            AudioConnect.Analytics.Analytics.SendException(ex, null);
          })
          .Catch(Observable.Empty<Unit>())
          .SelectMany(t => Observable.Empty<Either<Exception, bool>>())
          .IgnoreElements();
    }

    private static SourceDevice FindDevice(IEnumerable<SourceDevice> devices, string id) {
      var ret = devices.FirstOrDefault(t => t.Id == id);
      if (ret == null) {
        throw new SourceDeviceNotFoundException("Unknown id " + id);
      }

      return ret;
    }

    private NetworkCapture Create(SourceDevice device, IpcStartCaptureMessage.Types.TargetFormat targetFormat, bool useEventSync) {
      IAudioCapture audioCapture = null;
      IAudioConverter converter = null;
      // If either construction step throws, whatever was already created is disposed and the
      // exception is reported and rethrown; on success both objects pass to the NetworkCapture.
      try {
        audioCapture = _audioCaptureFactory.Create(device.RealDevice, targetFormat.ToWaveFormat(), useEventSync);
        // The converter's input is the capture's own WaveFormat, and its output is the target
        // sample rate, bit depth and channel count.
        converter = _converterFactory.Create(
          audioCapture.WaveFormat,
          targetFormat.SampleRate,
          targetFormat.Bits,
          targetFormat.ChannelCount
        );
      } catch (Exception e) {
        AudioConnect.Analytics.Analytics.SendException(e, null);
        audioCapture?.Dispose();
        converter?.Dispose();
        throw;
      }

      return new NetworkCapture(audioCapture, converter, _bus);
    }

    private void OnCaptureError(Exception exception) {
      var hResult = exception.TryGetHResult();
      // The HResult part falls back to "no HResult" when TryGetHResult yields null.
      Logger.Error("Capture error: " + exception.Message + " (" + (hResult ?? "no HResult") + ")");

      if (ShouldSendException(exception)) {
        AudioConnect.Analytics.Analytics.SendException(exception, null);
      }
    }

    private static bool ShouldSendException(Exception exception) {
      // Device invalidation is still logged but is not sent to analytics.
      return !exception.IsDeviceInvalidated();
    }

  }

  public class SourceDeviceNotFoundException : Exception {
    public SourceDeviceNotFoundException(string message) : base(message) {
    }
  }
}
