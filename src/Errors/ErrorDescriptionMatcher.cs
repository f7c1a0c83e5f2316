/*
 * Binds a prepared error description to a regex matcher, so any exception the matcher accepts can
 * be shown with that description.
 */
using System;

namespace AudioConnect.Errors {
  public class ErrorDescriptionMatcher {
    public ErrorDescriptionMatcher(ErrorDescription description, ErrorRegexMatcher matcher) {
      Description = description ?? throw new ArgumentNullException(nameof(description));
      Matcher = matcher ?? throw new ArgumentNullException(nameof(matcher));
    }

    public ErrorDescription Description { get; }
    public ErrorRegexMatcher Matcher { get; }

    public bool IsMatch(Exception ex) {
      // A null exception throws here instead of reaching the matcher, whose loop would simply
      // return false.
      if (ex == null) {
        throw new ArgumentNullException(nameof(ex));
      }

      return Matcher.IsMatch(ex);
    }
  }
}
