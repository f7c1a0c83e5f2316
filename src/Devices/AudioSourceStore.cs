/*
 * Lists the active render and capture devices as an observable that gives the list once at
 * subscription and again on each device notification. Each subscription gets its own enumerator,
 * disposed with it. A registered notification client turns added, removed, state-changed and
 * default-changed devices into signals, and each signal re-reads the whole list, marking the
 * console-role defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using NAudio.CoreAudioApi;
using NAudio.CoreAudioApi.Interfaces;

namespace AudioConnect.Devices {
  public class AudioSourceStore {
    /// <summary>
    /// The active render and capture devices, listed again whenever a device or a default device
    /// changes.
    /// </summary>
    public IObservable<IReadOnlyCollection<SourceDevice>> FindAllStream() {
      return Observable.Using(
        () => new MMDeviceEnumerator(),
        enumerator => Changes(enumerator)
          .StartWith(Unit.Default)
          .Synchronize()
          .Select(_ => FindAll(enumerator)));
    }

    private static IObservable<Unit> Changes(MMDeviceEnumerator enumerator) {
      return Observable.Create<Unit>(observer => {
        var client = new ChangeNotifier(observer);
        enumerator.RegisterEndpointNotificationCallback(client);
        return Disposable.Create(() => enumerator.UnregisterEndpointNotificationCallback(client));
      });
    }

    private static IReadOnlyCollection<SourceDevice> FindAll(MMDeviceEnumerator enumerator) {
      // Only console-role defaults count; a flow without a default adds no id, so none of its
      // devices is marked.
      var defaultIds = new[] {DataFlow.Render, DataFlow.Capture}
        .Where(flow => enumerator.HasDefaultAudioEndpoint(flow, Role.Console))
        .Select(flow => enumerator.GetDefaultAudioEndpoint(flow, Role.Console).ID)
        .ToList();

      return enumerator
        .EnumerateAudioEndPoints(DataFlow.All, DeviceState.Active)
        .Select(device => new SourceDevice(device, defaultIds.Contains(device.ID)))
        .ToList();
    }

    private class ChangeNotifier : IMMNotificationClient {
      private readonly IObserver<Unit> _observer;

      public ChangeNotifier(IObserver<Unit> observer) {
        _observer = observer;
      }

      public void OnDeviceStateChanged(string deviceId, DeviceState newState) {
        _observer.OnNext(Unit.Default);
      }

      public void OnDeviceAdded(string pwstrDeviceId) {
        _observer.OnNext(Unit.Default);
      }

      public void OnDeviceRemoved(string deviceId) {
        _observer.OnNext(Unit.Default);
      }

      public void OnDefaultDeviceChanged(DataFlow flow, Role role, string defaultDeviceId) {
        _observer.OnNext(Unit.Default);
      }

      /// <summary>
      /// Property changes send no signal, so a renamed device keeps its old name until another
      /// change re-lists.
      /// </summary>
      public void OnPropertyValueChanged(string pwstrDeviceId, PropertyKey key) {}
    }
  }
}
