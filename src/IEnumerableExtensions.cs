using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Local helpers over any sequence; they sit outside a namespace, so they are visible wherever the
/// extension method is in scope.
/// </summary>
public static class IEnumerableExtensions
{
    public static void ForEach<T>(
        this IEnumerable<T> source,
        Action<T> action
        )
    {
        // Runs eagerly over the whole sequence; a throwing action stops the loop, leaving earlier
        // elements already processed.
        foreach (var element in source)
            action(element);
    }

    public static T First<T>(this IEnumerable<T> source) => Enumerable.First<T>(source);

    //
    // Summary:
    //     Returns the first element in a sequence.
    //
    // Parameters:
    //   source:
    //     The System.Collections.IEnumerable to take the first element from.
    //
    // Returns:
    //     Returns System.Object
    //
    // Exceptions:
    //   T:System.ArgumentNullException:
    //     source is null.
    //
    //   T:System.InvalidOperationException:
    //     source has no elements.
    public static object First(this System.Collections.IEnumerable source) => Enumerable.First<object>(Enumerable.Cast<object>(source));
}
