/*
 * Keeps an ordered list of description matchers and gives an exception the description of the
 * first matcher, in insertion order, that accepts it, or null when none does.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AudioConnect.Common;

namespace AudioConnect.Errors {
  public class ErrorDescriptionMatcherCollection : Collection<ErrorDescriptionMatcher> {
    public ErrorDescriptionMatcherCollection() {}

    public ErrorDescriptionMatcherCollection(IEnumerable<ErrorDescriptionMatcher> matchers) {
      this.AddRange(matchers);
    }

    public ErrorDescription FindDescription(Exception exception) {
      // Exceptions implementing IIgnoreDescriptionMatch skip matching and always get null.
      if (exception is IIgnoreDescriptionMatch) {
        return null;
      }

      return this.Where(t => t.IsMatch(exception))
        .Select(t => t.Description)
        .FirstOrDefault();
    }
  }
}
