/*
 * Decides whether an exception or any exception in its InnerException chain matches a pair of
 * regexes, one tested against the full type name and one against the message text. Both regexes
 * must match the same exception in the chain.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace AudioConnect.Errors {
  public class ErrorRegexMatcher {
    public ErrorRegexMatcher(Regex fullExceptionTypeRegex, Regex exceptionMessageRegex) {
      FullExceptionTypeRegex = fullExceptionTypeRegex ?? throw new ArgumentNullException(nameof(fullExceptionTypeRegex));
      ExceptionMessageRegex = exceptionMessageRegex ?? throw new ArgumentNullException(nameof(exceptionMessageRegex));
    }

    public Regex FullExceptionTypeRegex { get; }
    public Regex ExceptionMessageRegex { get; }

    public bool IsMatch(Exception ex) {
      // Tests the given exception first, then each inner one in turn, and returns false once the
      // chain runs out.
      while (ex != null) {
        if (HasMatchingTypeName(ex) && HasMatchingMessage(ex)) {
          return true;
        }

        ex = ex.InnerException;
      }

      return false;
    }

    private bool HasMatchingTypeName(Exception ex) {
      // FullName can be null for some types, so an empty string is tested instead.
      var fullname = ex.GetType().FullName ?? "";
      return FullExceptionTypeRegex.IsMatch(fullname);
    }

    private bool HasMatchingMessage(Exception ex) {
      return ExceptionMessageRegex.IsMatch(GetMessage(ex));
    }

    private static string GetMessage(Exception exception) {
      // COM exceptions are tested against their full ToString text rather than Message alone, so a
      // pattern can also see what ToString adds to the message.
      return exception switch {
        COMException _ => exception.ToString(),
        _ => exception.Message
      };
    }
  }
}
