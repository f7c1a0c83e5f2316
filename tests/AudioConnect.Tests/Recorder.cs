/*
 * Collects every item a stream gives into a locked list, so a test can wait until a matching item
 * appears or fail after 10 s. The assembly attribute makes xUnit run all test classes one at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AudioConnect.Tests {
  /// <summary>
  /// Keeps what a stream gives, for the tests to wait on.
  /// </summary>
  public class Recorder<T> : IDisposable where T : class {
    private readonly List<T> _items = new List<T>();
    private readonly IDisposable _subscription;

    public Recorder(IObservable<T> stream) {
      _subscription = stream.Subscribe(item => {
        lock (_items) {
          _items.Add(item);
        }
      });
    }

    public List<T> Items {
      get {
        lock (_items) {
          // Gives a copy, so callers can enumerate it without the lock while new items keep
          // arriving.
          return _items.ToList();
        }
      }
    }

    public T WaitFor(Func<T, bool> match) {
      // Checks every 20 ms for up to 10 s; FirstOrDefault gives null when nothing matches, which
      // is why T must be a class.
      for (var waited = 0; waited < 10000; waited += 20) {
        var found = Items.FirstOrDefault(match);
        if (found != null) {
          return found;
        }
        Thread.Sleep(20);
      }
      throw new TimeoutException("Nothing matched in 10 s");
    }

    public void Dispose() {
      _subscription.Dispose();
    }
  }
}
