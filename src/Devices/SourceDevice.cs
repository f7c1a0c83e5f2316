/*
 * Snapshots a device's id, name, flow and default flag, and reads rate and channels from its mix
 * format. If that read throws, a warning is logged and SampleRate and Channels stay null, so
 * callers must allow for unknown values.
 */
using NAudio.CoreAudioApi;

namespace AudioConnect.Devices {
  public class SourceDevice {
    public SourceDevice(MMDevice realDevice, bool isSystemDefault) {
      RealDevice = realDevice;
      Id = realDevice.ID;
      DisplayName = realDevice.FriendlyName;
      DataFlow = realDevice.DataFlow;
      IsSystemDefault = isSystemDefault;
      try {
        using (var client = realDevice.AudioClient) {
          var mixFormat = client.MixFormat;
          SampleRate = mixFormat.SampleRate;
          Channels = mixFormat.Channels;
        }
      } catch (System.Exception e) {
        Utils.Logger.Warn($"Can't read the mix format of {DisplayName}: {e.Message}");
      }
    }

    public string Id { get; }
    public string DisplayName { get; }
    public bool IsSystemDefault { get; }
    public DataFlow DataFlow { get; }
    public int? SampleRate { get; }
    public int? Channels { get; }
    public MMDevice RealDevice { get; }
  }
}
