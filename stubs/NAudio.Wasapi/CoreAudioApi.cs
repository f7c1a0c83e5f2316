// Stand-in for the Windows audio devices of NAudio.Wasapi, which need Windows and COM: one render
// and one capture device, each the default of its flow, with only the members the project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using NAudio.CoreAudioApi.Interfaces;
using NAudio.Wave;

namespace NAudio.CoreAudioApi {
  public enum DataFlow {
    Render,
    Capture,
    All
  }

  [Flags]
  public enum DeviceState {
    Active = 1,
    Disabled = 2,
    NotPresent = 4,
    Unplugged = 8,
    All = 15
  }

  public enum Role {
    Console,
    Multimedia,
    Communications
  }

  public enum AudioClientShareMode {
    Shared,
    Exclusive
  }

  public struct PropertyKey {
    public Guid formatId;
    public int propertyId;
  }

  public class MMDeviceEnumerator : IDisposable {
    private static readonly MMDevice[] Devices = {
      new MMDevice("{0.0.0.00000000}.{speakers}", "Speakers (stand-in)", DataFlow.Render, new WaveFormatExtensible(48000, 32, 2)),
      new MMDevice("{0.0.1.00000000}.{microphone}", "Microphone (stand-in)", DataFlow.Capture, new WaveFormat(44100, 16, 1))
    };

    public IEnumerable<MMDevice> EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState stateMask) {
      // Treats both fixed devices as active, so the mask matters only through its Active bit;
      // NAudio asks Windows for the endpoints in any masked state.
      return Devices.Where(t => (dataFlow == DataFlow.All || t.DataFlow == dataFlow) && (stateMask & DeviceState.Active) != 0).ToList();
    }

    public bool HasDefaultAudioEndpoint(DataFlow dataFlow, Role role) {
      // The role is ignored here; NAudio asks Windows for the default of that flow and role.
      return Devices.Any(t => t.DataFlow == dataFlow);
    }

    public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role) {
      return Devices.First(t => t.DataFlow == dataFlow);
    }

    // The stand-in's devices never change, so there is nothing to notify.
    public int RegisterEndpointNotificationCallback(IMMNotificationClient client) {
      return 0;
    }

    public int UnregisterEndpointNotificationCallback(IMMNotificationClient client) {
      return 0;
    }

    /// <summary>
    /// Does nothing here; NAudio's enumerator releases its COM object.
    /// </summary>
    public void Dispose() {}
  }

  public class MMDevice {
    private readonly WaveFormat _mixFormat;

    internal MMDevice(string id, string friendlyName, DataFlow dataFlow, WaveFormat mixFormat) {
      ID = id;
      FriendlyName = friendlyName;
      DataFlow = dataFlow;
      _mixFormat = mixFormat;
    }

    public string ID { get; }
    public string FriendlyName { get; }
    public DataFlow DataFlow { get; }
    public AudioClient AudioClient => new AudioClient(_mixFormat);
    public AudioSessionManager AudioSessionManager { get; } = new AudioSessionManager();
  }

  public class AudioClient : IDisposable {
    internal AudioClient(WaveFormat mixFormat) {
      MixFormat = mixFormat;
    }

    public WaveFormat MixFormat { get; }

    public void Dispose() {}
  }

  public class AudioSessionManager {
    public SessionCollection Sessions { get; } = new SessionCollection();
  }

  public class SessionCollection {
    /// <summary>
    /// Starts empty and grows only through Open; NAudio lists the device's audio sessions from
    /// Windows.
    /// </summary>
    private readonly List<AudioSessionControl> _sessions = new List<AudioSessionControl>();

    public int Count {
      get {
        lock (_sessions) {
          return _sessions.Count;
        }
      }
    }

    public AudioSessionControl this[int index] {
      get {
        lock (_sessions) {
          return _sessions[index];
        }
      }
    }

    internal AudioSessionControl Open() {
      var session = new AudioSessionControl();
      lock (_sessions) {
        _sessions.Add(session);
      }
      return session;
    }
  }

  public class AudioSessionControl {
    public AudioSessionState State { get; internal set; } = AudioSessionState.AudioSessionStateInactive;
  }
}

namespace NAudio.CoreAudioApi.Interfaces {
  public enum AudioSessionState {
    AudioSessionStateInactive,
    AudioSessionStateActive,
    AudioSessionStateExpired
  }

  public interface IMMNotificationClient {
    void OnDeviceStateChanged(string deviceId, DeviceState newState);
    void OnDeviceAdded(string pwstrDeviceId);
    void OnDeviceRemoved(string deviceId);
    void OnDefaultDeviceChanged(DataFlow flow, Role role, string defaultDeviceId);
    void OnPropertyValueChanged(string pwstrDeviceId, PropertyKey key);
  }
}
