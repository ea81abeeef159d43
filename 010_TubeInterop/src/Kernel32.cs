using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace TubeInterop
{
    /// <summary>
    /// The kernel32 file calls in the forms the callers use. The work is done through .NET's file
    /// API on the handle, so that the same calls run on Windows and under Mono.
    /// </summary>
    public static class Kernel32
    {
        [Flags]
        public enum EFileAccess : uint
        {
            GenericRead = 0x80000000,
            GenericWrite = 0x40000000
        }

        public enum ECreationDisposition : uint
        {
            CreateAlways = 2,
            OpenExisting = 3
        }

        [Flags]
        public enum EFileAttributes : uint
        {
            Normal = 0x80
        }

        public enum MoveMethod : uint
        {
            FileBegin = 0,
            FileCurrent = 1,
            FileEnd = 2
        }

        /// <summary>
        /// The stream behind each handle that CreateFile handed out, by the handle's value.
        /// </summary>
        private static readonly Dictionary<int, FileStream> streams = new Dictionary<int, FileStream>();

        /// <summary>
        /// Opens the file. The returned handle owns it and closes it when disposed; the stream
        /// that does the reading and writing leaves the closing to that handle.
        /// </summary>
        public static SafeFileHandle CreateFile(string lpFileName, EFileAccess dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes,
            ECreationDisposition dwCreationDisposition, EFileAttributes dwFlagsAndAttributes, IntPtr hTemplateFile)
        {
            FileStream stream = new FileStream(lpFileName,
                dwCreationDisposition == ECreationDisposition.CreateAlways ? FileMode.Create : FileMode.Open,
                ToFileAccess(dwDesiredAccess), (FileShare)dwShareMode, 1);
            GC.SuppressFinalize(stream);
            GC.SuppressFinalize(stream.SafeFileHandle);
            IntPtr handle = stream.SafeFileHandle.DangerousGetHandle();
            lock (streams)
                streams[handle.ToInt32()] = stream;
            return new SafeFileHandle(handle, true);
        }

        public static bool WriteFile(int hFile, IntPtr lpBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, IntPtr lpOverlapped)
        {
            byte[] data = new byte[nNumberOfBytesToWrite];
            Marshal.Copy(lpBuffer, data, 0, data.Length);
            StreamOf(hFile).Write(data, 0, data.Length);
            StreamOf(hFile).Flush();
            lpNumberOfBytesWritten = nNumberOfBytesToWrite;
            return true;
        }

        public static bool ReadFile(int hFile, IntPtr lpBuffer, uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead, IntPtr lpOverlapped)
        {
            byte[] data = new byte[nNumberOfBytesToRead];
            int read = 0, n;
            while (read < data.Length && (n = StreamOf(hFile).Read(data, read, data.Length - read)) > 0)
                read += n;
            Marshal.Copy(data, 0, lpBuffer, read);
            lpNumberOfBytesRead = (uint)read;
            return true;
        }

        public static bool SetFilePointerEx(int hFile, long liDistanceToMove, out long lpNewFilePointer, MoveMethod dwMoveMethod)
        {
            lpNewFilePointer = StreamOf(hFile).Seek(liDistanceToMove, (SeekOrigin)dwMoveMethod);
            return true;
        }

        private static FileAccess ToFileAccess(EFileAccess access)
        {
            return (access & EFileAccess.GenericRead) != 0
                ? ((access & EFileAccess.GenericWrite) != 0 ? FileAccess.ReadWrite : FileAccess.Read)
                : FileAccess.Write;
        }

        private static FileStream StreamOf(int hFile)
        {
            lock (streams)
                return streams[hFile];
        }
    }
}
