using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace AudioConnect.Utils {
  /// <summary>
  /// Wraps a subject, a new one by default, so Send is serialized across threads and subscribers
  /// get a stream without access to the subject.
  /// </summary>
  public class RxBus<T> {
    private readonly ISubject<T> _subject;

    public RxBus(ISubject<T> subject = null) {
      _subject = Subject.Synchronize(subject ?? new Subject<T>());
    }

    public void Send(T value) {
      _subject.OnNext(value);
    }

    public IObservable<T> Stream() {
      return _subject.AsObservable();
    }
  }
}
