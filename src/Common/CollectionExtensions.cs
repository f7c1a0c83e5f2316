/*
 * Adds each item of a sequence to any collection, one Add call per item, in order.
 */
using System.Collections.Generic;

namespace AudioConnect.Common {
  public static class CollectionExtensions {
    public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items) {
      foreach (var item in items) {
        collection.Add(item);
      }
    }
  }
}
