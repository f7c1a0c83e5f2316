using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using AudioConnect.Audio.Converter;
using AudioConnect.Ipc.Audio;

namespace AudioConnect.Audio.Capture {
  /// <summary>
  /// Sends the converted audio of a capture on the audio bus.
  /// </summary>
  public class NetworkCapture : IDisposable {
    private readonly IAudioCapture _capture;
    private readonly IAudioConverter _converter;
    private readonly IpcAudioBus _bus;

    public NetworkCapture(IAudioCapture capture, IAudioConverter converter, IpcAudioBus bus) {
      _capture = capture ?? throw new ArgumentNullException(nameof(capture));
      _converter = converter ?? throw new ArgumentNullException(nameof(converter));
      _bus = bus ?? throw new ArgumentNullException(nameof(bus));
    }

    /// <summary>
    /// Gives true once, when the first buffer has been sent.
    /// </summary>
    public IObservable<bool> Start() {
      return _capture
        .Start()
        .Do(buffer => _bus.Send(new List<ArraySegment<byte>> {_converter.Convert(buffer)}))
        .Select(_ => true)
        .DistinctUntilChanged();
    }

    public void Dispose() {
      _capture.Dispose();
      _converter.Dispose();
    }
  }
}
