/*
 * Holds a title and two subtitle lines for showing an error, and builds one from an exception out
 * of its short type name and the text returned by FindUpMostMessage.
 */
using System;

namespace AudioConnect.Errors {
  public class ErrorDescription {
    public ErrorDescription(string title, string subtitle1, string subtitle2) {
      Title = title;
      Subtitle1 = subtitle1;
      Subtitle2 = subtitle2;
    }

    public string Title { get; }
    public string Subtitle1 { get; }
    public string Subtitle2 { get; }

    public static ErrorDescription From(Exception ex) {
      if (ex == null) {
        throw new ArgumentNullException(nameof(ex));
      }

      var title = ex.GetType().Name;
      var text = Utils.ExceptionExtensions.FindUpMostMessage(ex);

      // With blank text the bare type name becomes a sentence, e.g. an InvalidOperationException
      // with no message gets the title "An error of type InvalidOperationException occurred".
      if (string.IsNullOrWhiteSpace(text)) {
        title = $"An error of type {ex.GetType().Name} occurred";
      }

      return new ErrorDescription(title, text, "");
    }
  }
}
