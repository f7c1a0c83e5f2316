/*
 * Publishes the list of audio source devices over the IPC send bus while the IPC status is Ready.
 * Each status switches to either a live watch of AudioSourceStore or an empty sequence, and every
 * device list from the watch is converted to IPC device entries and sent as one message. Device
 * invalidation errors restart the watch after a delay, and any other error ends it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using AudioConnect.Devices;
using AudioConnect.Errors;
using AudioConnect.Ipc.Messages;
using AudioConnect.Rx;
using AudioConnect.Services;
using AudioConnect.Utils;
using IpcSourceDevice = AudioConnect.Ipc.Messages.IpcSourceDevice;
using DeviceType = AudioConnect.Ipc.Messages.IpcSourceDevice.Types.DeviceType;

namespace AudioConnect.Ipc.Devices {
  public class IpcSourceDevicesService : IStartupService {
    private readonly AudioSourceStore _store;
    private readonly IpcStatusBus _statusBus;
    private readonly IpcSendMessageBus _messageBus;

    public IpcSourceDevicesService(AudioSourceStore store, IpcStatusBus statusBus, IpcSendMessageBus messageBus) {
      _store = store ?? throw new ArgumentNullException(nameof(store));
      _statusBus = statusBus ?? throw new ArgumentNullException(nameof(statusBus));
      _messageBus = messageBus ?? throw new ArgumentNullException(nameof(messageBus));
    }

    public IObservable<Unit> Start(IScheduler scheduler) {
      // SwitchMap replaces the current watch on each status, so after a NotReady status nothing
      // more is sent until Ready returns.
      return _statusBus.Stream().SwitchMap(WatchIfReady).Do(Send).Select(t => Unit.Default);
    }

    private void Send(IReadOnlyCollection<IpcSourceDevice> devices) {
      _messageBus.Send(CreateMessage(devices));
    }

    private static IpcBackendMessage CreateMessage(IEnumerable<IpcSourceDevice> devices) {
      var sourceDeviceMessage = new IpcSourceDevicesMessage();
      sourceDeviceMessage.SourceDevices.AddRange(devices);
      return new IpcBackendMessage {
        SourceDevices = sourceDeviceMessage
      };
    }

    private IObservable<IReadOnlyCollection<IpcSourceDevice>> WatchIfReady(IpcStatus status) {
      switch (status) {
        case IpcStatus.Ready:
          return WatchDevices();
        case IpcStatus.NotReady:
          return Observable.Empty<IReadOnlyCollection<IpcSourceDevice>>();
        default:
          throw new ArgumentOutOfRangeException(nameof(status), status, null);
      }
    }

    private IObservable<IReadOnlyCollection<IpcSourceDevice>> WatchDevices() {
      return _store
        .FindAllStream()
        .Select(devices => devices.Select(ToIpcDevice))
        .Select(t => t.ToList())
        .RetryWhen(errors => errors.SwitchMap(RetryIfDeviceInvalidation));
    }

    private static IObservable<Unit> RetryIfDeviceInvalidation(Exception error) {
      // Invalidation gets a one-second Timer whose tick resubscribes the watch; any other error is
      // rethrown and ends the stream returned by Start.
      if (error.IsDeviceInvalidated()) {
        var retryDelay = TimeSpan.FromSeconds(1);
        Logger.Warn($"Device watch stopped due to device invalidation. Will retry in {retryDelay}...");
        return Observable
          .Timer(retryDelay)
          .Select(_ => Unit.Default);
      }

      return Observable.Throw<Unit>(error);
    }

    private static IpcSourceDevice ToIpcDevice(SourceDevice device) {
      var ret = new IpcSourceDevice {
        Id = device.Id,
        Name = device.DisplayName,
        IsDefault = device.IsSystemDefault,
        Type = ToType(device.DataFlow)
      };

      // Sample rate and channel count are set only when the device knows them, and otherwise the
      // message fields are left untouched.
      if (device.SampleRate.HasValue) {
        ret.SampleRate = device.SampleRate.Value;
      }

      if (device.Channels.HasValue) {
        ret.ChannelCount = device.Channels.Value;
      }

      return ret;
    }

    private static DeviceType ToType(NAudio.CoreAudioApi.DataFlow dataFlow) {
      switch (dataFlow) {
        case NAudio.CoreAudioApi.DataFlow.Render:
          return DeviceType.Render;

        case NAudio.CoreAudioApi.DataFlow.Capture:
          return DeviceType.Capture;

        // All names no single direction, so a device reporting it cannot be mapped; the throw
        // fails the watch through the error path above.
        case NAudio.CoreAudioApi.DataFlow.All:
          throw new InvalidOperationException($"Unexpected dataflow {dataFlow}");

        default:
          throw new ArgumentOutOfRangeException(nameof(dataFlow), dataFlow, null);
      }
    }
  }
}
