/*
 * Supplies the shared task pool as the background scheduler, behind an interface.
 */
using System.Reactive.Concurrency;

namespace AudioConnect.Rx {
  public interface ISchedulers {
    IScheduler Background { get; }
  }

  public class Schedulers : ISchedulers {
    public IScheduler Background => TaskPoolScheduler.Default;
  }
}
