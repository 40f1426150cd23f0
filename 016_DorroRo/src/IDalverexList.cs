/*
 * Read-only list contract offering indexed access, a count and enumeration of T.
 */
using System.Collections;
using System.Collections.Generic;

namespace DorroRo {
    public interface IDalverexList<T> : IEnumerable<T> {
        T this[int index] { get; }

        int Count { get; }
    }
}
