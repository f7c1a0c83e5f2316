/*
 * Three Rx operators: SwitchMap follows only the stream made from the latest value, DoOnError runs
 * an action on an error and passes it on, and DelayedRetry resubscribes a delay after each error,
 * without limit.
 */
using System;
using System.Reactive.Linq;

namespace AudioConnect.Rx {
  public static class ObservableExtensions {
    public static IObservable<TResult> SwitchMap<T, TResult>(this IObservable<T> source, Func<T, IObservable<TResult>> selector) {
      return source.Select(selector).Switch();
    }

    public static IObservable<T> DoOnError<T>(this IObservable<T> source, Action<Exception> onError) {
      return source.Do(_ => {}, onError);
    }

    public static IObservable<T> DelayedRetry<T>(this IObservable<T> source, TimeSpan delay) {
      return source.RetryWhen(errors => errors.SelectMany(_ => Observable.Timer(delay)));
    }
  }
}
