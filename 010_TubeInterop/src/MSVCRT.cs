using System;

namespace TubeInterop
{
    /// <summary>
    /// The msvcrt memory call in the form the callers use. The copy is done in managed code, so
    /// that it runs on Windows and under Mono alike.
    /// </summary>
    public static class MSVCRT
    {
        public static unsafe void MemCpy(IntPtr dest, IntPtr src, ulong count)
        {
            Buffer.MemoryCopy((void*)src, (void*)dest, count, count);
        }
    }
}
