// Stand-in for the C runtime of the 32-bit process this code was built for: operator new and
// delete, memmove_s, _atexit_m and the unwind helper. The code keeps addresses in 32-bit ints, so
// every block comes from one region that libc's mmap reserves below 2 GB.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1 {

    private const int HeapSize = 256 << 20;

    private static readonly object heapLock = new object();

    private static long heapBase;

    private static int heapUsed;

    private static readonly List<int> heapFreeBlocks = new List<int>();

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc")]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    /// <summary>
    /// Reserves the region at the first free low address: read and write, private and anonymous,
    /// and MAP_FIXED_NOREPLACE so that nothing already mapped is replaced.
    /// </summary>
    private static long ReserveHeap() {
        for (long hint = 0x10000000; hint + HeapSize <= 0x80000000L; hint += HeapSize) {
            IntPtr p = mmap(new IntPtr(hint), new UIntPtr((uint)HeapSize), 3, 0x02 | 0x20 | 0x100000, -1, IntPtr.Zero);
            if (p.ToInt64() == hint) {
                return hint;
            }
            if (p.ToInt64() != -1) {
                munmap(p, new UIntPtr((uint)HeapSize));
            }
        }
        throw new OutOfMemoryException("no address range below 2 GB is free");
    }

    /// <summary>
    /// Each block has an 8-byte header holding its size, so the address it returns is 8-byte
    /// aligned. A freed block of the same or a larger size is reused first.
    /// </summary>
    internal static unsafe void* @new(uint nSize) {
        uint size = (nSize + 7u) & ~7u;
        lock (heapLock) {
            if (heapBase == 0) {
                heapBase = ReserveHeap();
            }
            foreach (int free in heapFreeBlocks) {
                if (*(uint*)(free - 8) >= size) {
                    heapFreeBlocks.Remove(free);
                    return (void*)free;
                }
            }
            if (size > (uint)(HeapSize - heapUsed - 8)) {
                return null;
            }
            int block = (int)heapBase + heapUsed + 8;
            *(uint*)(block - 8) = size;
            heapUsed += (int)size + 8;
            return (void*)block;
        }
    }

    internal static unsafe void delete(void* p) {
        if (p != null) {
            lock (heapLock) {
                heapFreeBlocks.Add((int)p);
            }
        }
    }

    /// <summary>
    /// Overlapping copy. 22 (EINVAL) for a null pointer, 34 (ERANGE) when count exceeds destSize.
    /// </summary>
    internal static unsafe int memmove_s(void* dest, uint destSize, void* src, uint count) {
        if (count == 0) {
            return 0;
        }
        if (dest == null || src == null) {
            return 22;
        }
        if (count > destSize) {
            return 34;
        }
        Buffer.MemoryCopy(src, dest, destSize, count);
        return 0;
    }

    /// <summary>
    /// A static native object: made on the first call, the same address on every call after.
    /// </summary>
    private static unsafe void* StaticObject(ref int address, uint size) {
        lock (heapLock) {
            if (address == 0) {
                address = (int)@new(size);
            }
        }
        return (void*)address;
    }

    internal static unsafe int _atexit_m(delegate*<void> func) {
        AppDomain.CurrentDomain.ProcessExit += (sender, args) => func();
        return 0;
    }

    internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p) {
        dtor(p);
    }
}
