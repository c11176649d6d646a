/*
 * Inserts an item into a list already sorted by the comparer, placing it before the first strictly
 * greater element, so equal items keep their insertion order.
 */
namespace Calvalin.Util {
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public static class ListExtensions {
    public static void Insert<T>(this List<T> list, IComparer<T> comparer, T item) {
      foreach (var sortedItem in list.Enumerate()) {
        if (comparer.Compare(item, sortedItem.Item) < 0) {
          // insert before
          list.Insert(sortedItem.Index, item);
          return;
        }
      }
      // insert at end
      list.Add(item);
    }
  }
}
