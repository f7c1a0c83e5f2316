/*
 * Checks that error matchers pick the first entry whose type and message patterns fit an exception
 * or one of its inner exceptions, and skip exceptions marked IIgnoreDescriptionMatch. It also
 * checks that a default description uses the innermost message, or names the type when every
 * message is blank.
 */
using System;
using System.Text.RegularExpressions;
using AudioConnect.Common;
using AudioConnect.Errors;
using Xunit;

namespace AudioConnect.Tests {
  public class ErrorsTests {
    [Fact]
    public void TheFirstMatchingEntryDescribesTheException() {
      var first = new ErrorDescription("first", "", "");
      var matchers = new ErrorDescriptionMatcherCollection(new[] {
        Matcher(new ErrorDescription("type only", "", ""), "Timeout", "no such message"),
        Matcher(first, "System\\.", "device"),
        Matcher(new ErrorDescription("second", "", ""), ".*", ".*")
      });

      // The "type only" entry fits the TimeoutException's type but not its message. "first" fits
      // that inner exception on both counts and wins over the later catch-all "second".
      Assert.Same(first, matchers.FindDescription(new Exception("outer", new TimeoutException("device gone"))));
      Assert.Null(matchers.FindDescription(new IgnoredException()));
    }

    [Fact]
    public void ADescriptionUsesTheDeepestMessageOrSpellsOutTheType() {
      var described = Error.FromRawException(new InvalidOperationException("outer", new Exception("inner")), DateTime.UtcNow).Description;
      // The title is the outer type's short name, and the first subtitle is the innermost message
      // ("inner"), not "outer".
      Assert.Equal(("InvalidOperationException", "inner", ""), (described.Title, described.Subtitle1, described.Subtitle2));

      var blank = ErrorDescription.From(new InvalidOperationException(" ", new Exception("")));
      // When the messages are blank or whitespace, the title names the type and the subtitle is
      // empty.
      Assert.Equal(("An error of type InvalidOperationException occurred", ""), (blank.Title, blank.Subtitle1));
    }

    private static ErrorDescriptionMatcher Matcher(ErrorDescription description, string type, string message) {
      return new ErrorDescriptionMatcher(description, new ErrorRegexMatcher(new Regex(type), new Regex(message)));
    }

    private class IgnoredException : Exception, IIgnoreDescriptionMatch {}
  }
}
