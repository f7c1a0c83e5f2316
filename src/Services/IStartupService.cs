/*
 * Declares a service that runs as an observable on a given scheduler.
 */
using System;
using System.Reactive;
using System.Reactive.Concurrency;

namespace AudioConnect.Services {
  public interface IStartupService {
    IObservable<Unit> Start(IScheduler scheduler);
  }
}
