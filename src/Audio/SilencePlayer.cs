using System;
using System.Reactive.Linq;
using AudioConnect.Devices;
using LanguageExt;
using NAudio.CoreAudioApi;
using NAudio.Wave;

namespace AudioConnect.Audio {
  public class SilencePlayer {
    /// <summary>
    /// Plays silence in the format on the render device from subscription until unsubscribed; a
    /// playback failure ends it with the error.
    /// </summary>
    public IObservable<Unit> Start(SourceDevice device, WaveFormat format) {
      return Observable.Create<Unit>(observer => {
        var player = new WasapiOut(device.RealDevice, AudioClientShareMode.Shared, true, 100);
        player.PlaybackStopped += (sender, e) => {
          if (e.Exception != null) {
            observer.OnError(e.Exception);
          }
        };
        player.Init(new SilenceProvider(format));
        player.Play();
        return player;
      });
    }
  }
}
