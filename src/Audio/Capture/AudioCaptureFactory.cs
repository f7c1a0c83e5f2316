using NAudio.CoreAudioApi;
using NAudio.Wave;

namespace AudioConnect.Audio.Capture {
  public class AudioCaptureFactory {
    /// <summary>
    /// A render device is captured by loopback, which gives what the device plays; the capture
    /// delivers the device's own format, which the converter then turns into the target.
    /// </summary>
    public IAudioCapture Create(MMDevice device, WaveFormat targetFormat, bool useEventSync) {
      var capture = device.DataFlow == DataFlow.Render
        ? new WasapiLoopbackCapture(device)
        : new WasapiCapture(device, useEventSync);
      return new WasapiAudioCapture(capture);
    }
  }
}
