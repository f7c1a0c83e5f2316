/*
 * Pairs an exception with the description to show for it and the UTC time it last occurred;
 * FromRawException builds that description from the exception itself through
 * ErrorDescription.From.
 */
using System;

namespace AudioConnect.Errors {
  public class Error {
    public Error(ErrorDescription description, Exception exception, DateTime lastOccurrenceTimeUtc) {
      // Description and exception are required and a null for either throws here, while the time
      // is stored as given with no check of its DateTimeKind.
      Description = description ?? throw new ArgumentNullException(nameof(description));
      Exception = exception ?? throw new ArgumentNullException(nameof(exception));
      LastOccurrenceTimeUtc = lastOccurrenceTimeUtc;
    }

    public ErrorDescription Description { get; }
    public Exception Exception { get; }
    public DateTime LastOccurrenceTimeUtc { get; }

    public static Error FromRawException(Exception ex, DateTime occurrenceTime) {
      if (ex == null) {
        throw new ArgumentNullException(nameof(ex));
      }

      return new Error(ErrorDescription.From(ex), ex, occurrenceTime);
    }
  }
}
