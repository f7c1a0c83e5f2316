// Stand-in for the WASAPI capture and playback of NAudio.Wasapi, which need Windows and COM: a
// capture delivers a steady sine tone in the device's mix format in real time, and WasapiOut reads
// its provider at the format's real-time rate and drops what it reads.
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.CoreAudioApi;
using NAudio.CoreAudioApi.Interfaces;
using NAudio.Wave.SampleProviders;

namespace NAudio.Wave {
  public class WasapiCapture : IDisposable {
    private readonly RealTimeClock _clock;
    private IWaveProvider _tone;

    /// <summary>
    /// In this stub useEventSync is ignored and the data is a 440 Hz tone at half gain made in real
    /// time; NAudio's WasapiCapture records what the device actually gives.
    /// </summary>
    public WasapiCapture(MMDevice captureDevice, bool useEventSync) {
      using (var client = captureDevice.AudioClient) {
        WaveFormat = client.MixFormat;
      }
      _clock = new RealTimeClock(WaveFormat, Deliver, () => RecordingStopped?.Invoke(this, new StoppedEventArgs()));
    }

    public WaveFormat WaveFormat { get; }

    public event EventHandler<WaveInEventArgs> DataAvailable;
    public event EventHandler<StoppedEventArgs> RecordingStopped;

    public void StartRecording() {
      var tone = new SignalGenerator(WaveFormat.SampleRate, WaveFormat.Channels) {Frequency = 440, Gain = 0.5};
      _tone = WaveFormat.BitsPerSample == 32 ? (IWaveProvider) new SampleToWaveProvider(tone) : new SampleToWaveProvider16(tone);
      _clock.Start();
    }

    public void StopRecording() {
      _clock.Stop();
    }

    public void Dispose() {
      _clock.Stop();
    }

    private void Deliver(int byteCount) {
      var buffer = new byte[byteCount];
      DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, _tone.Read(buffer, 0, byteCount)));
    }
  }

  public class WasapiLoopbackCapture : WasapiCapture {
    public WasapiLoopbackCapture(MMDevice captureDevice) : base(captureDevice, false) {}
  }

  public class WasapiOut : IDisposable {
    private readonly MMDevice _device;
    private IWaveProvider _provider;
    private RealTimeClock _clock;
    private AudioSessionControl _session;

    /// <summary>
    /// In this stub shareMode, useEventSync and latency are ignored and the audio read from the
    /// provider is dropped; NAudio's WasapiOut opens the device's audio client with these settings
    /// and plays what it reads.
    /// </summary>
    public WasapiOut(MMDevice device, AudioClientShareMode shareMode, bool useEventSync, int latency) {
      _device = device;
    }

    public event EventHandler<StoppedEventArgs> PlaybackStopped;

    public void Init(IWaveProvider waveProvider) {
      _provider = waveProvider;
      _clock = new RealTimeClock(waveProvider.WaveFormat, byteCount => _provider.Read(new byte[byteCount], 0, byteCount), OnStopped);
    }

    public void Play() {
      _session = _device.AudioSessionManager.Sessions.Open();
      _session.State = AudioSessionState.AudioSessionStateActive;
      _clock.Start();
    }

    public void Stop() {
      _clock?.Stop();
    }

    public void Dispose() {
      Stop();
    }

    private void OnStopped() {
      _session.State = AudioSessionState.AudioSessionStateInactive;
      PlaybackStopped?.Invoke(this, new StoppedEventArgs());
    }
  }

  /// <summary>
  /// Calls back every 10 ms with the whole frames that fell due since the last call.
  /// </summary>
  internal class RealTimeClock {
    private readonly WaveFormat _format;
    private readonly Action<int> _onDue;
    private readonly Action _onStopped;
    private readonly object _lock = new object();
    private Timer _timer;
    private Stopwatch _elapsed;
    private long _delivered;

    public RealTimeClock(WaveFormat format, Action<int> onDue, Action onStopped) {
      _format = format;
      _onDue = onDue;
      _onStopped = onStopped;
    }

    public void Start() {
      lock (_lock) {
        _elapsed = Stopwatch.StartNew();
        _delivered = 0;
        _timer = new Timer(_ => Tick(), null, 10, 10);
      }
    }

    public void Stop() {
      lock (_lock) {
        if (_timer == null) {
          return;
        }
        _timer.Dispose();
        _timer = null;
      }
      _onStopped();
    }

    private void Tick() {
      lock (_lock) {
        if (_timer == null) {
          return;
        }
        var due = (long) (_elapsed.Elapsed.TotalSeconds * _format.AverageBytesPerSecond);
        due -= due % _format.BlockAlign;
        if (due > _delivered) {
          _onDue((int) (due - _delivered));
          _delivered = due;
        }
      }
    }
  }
}
