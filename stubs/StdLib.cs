// Stand-in for the C++ library's list: the head node and the out-of-memory error.
using System;

internal partial class Module1 {

    /// <summary>
    /// A new 40-byte head node whose next and previous (its first two ints) are its own address.
    /// </summary>
    internal static unsafe std.cc* eob(std.ca* e) {
        int* node = (int*)@new(40);
        node[0] = (int)node;
        node[1] = (int)node;
        return (std.cc*)node;
    }

    internal static void hkv() { throw new OutOfMemoryException(); }
}
