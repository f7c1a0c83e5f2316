using System;
using NAudio.Wave;

namespace AudioConnect.Audio.Capture {
  public interface IAudioCapture : IDisposable {
    WaveFormat WaveFormat { get; }

    /// <summary>
    /// Records from subscription until unsubscribed, giving each captured buffer; ends with the
    /// error when recording stops on one.
    /// </summary>
    IObservable<ArraySegment<byte>> Start();
  }
}
