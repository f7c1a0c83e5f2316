/*
 * Wraps an NAudio WASAPI capture as an observable: subscribing hooks its data and stopped events
 * and starts recording, and unsubscribing unhooks both and stops recording.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using NAudio.Wave;

namespace AudioConnect.Audio.Capture {
  public class WasapiAudioCapture : IAudioCapture {
    private readonly WasapiCapture _capture;

    public WasapiAudioCapture(WasapiCapture capture) {
      _capture = capture ?? throw new ArgumentNullException(nameof(capture));
    }

    public WaveFormat WaveFormat => _capture.WaveFormat;

    public IObservable<ArraySegment<byte>> Start() {
      return Observable.Create<ArraySegment<byte>>(observer => {
        void OnData(object sender, WaveInEventArgs e) {
          // Only the first BytesRecorded bytes of the event's buffer are valid; the segment wraps
          // that array without copying it.
          observer.OnNext(new ArraySegment<byte>(e.Buffer, 0, e.BytesRecorded));
        }

        void OnStopped(object sender, StoppedEventArgs e) {
          if (e.Exception != null) {
            observer.OnError(e.Exception);
          } else {
            observer.OnCompleted();
          }
        }

        _capture.DataAvailable += OnData;
        _capture.RecordingStopped += OnStopped;
        _capture.StartRecording();
        return Disposable.Create(() => {
          _capture.DataAvailable -= OnData;
          // Both handlers are removed before stopping, so the stop neither completes nor fails
          // this observer.
          _capture.RecordingStopped -= OnStopped;
          _capture.StopRecording();
        });
      });
    }

    public void Dispose() {
      _capture.Dispose();
    }
  }
}
