/*
 * Writes a minidump of the running process into a file under a "Dump" folder in the current
 * directory, using dbghelp's MiniDumpWriteDump. TryDump builds the path, creates the folder, opens
 * the file and hands its SafeFileHandle to Write. Write collects the process handle, process id
 * and native thread id, then calls one of the two P/Invoke overloads depending on whether
 * exception pointers were captured. TryDump goes through the two-argument Write, which passes
 * None, so its dumps carry no exception record.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

namespace SyveTra.GigabitSystem.SystemConfig
{
    public class ExceptionHelper
    {
        /// <summary>
        /// Overload that passes the exception structure by reference; Write uses it only when
        /// exception pointers are non-zero.
        /// </summary>
        [DllImport("dbghelp.dll", EntryPoint = "MiniDumpWriteDump", ExactSpelling = true, CharSet = CharSet.Unicode,
           SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        static extern bool MiniDumpWriteDump(IntPtr hProcess, UInt32 processId, SafeHandle hFile, UInt32 dumpType,
            ref MiniDumpExceptionInformation expParam, IntPtr userStreamParam, IntPtr callbackParam);

        /// <summary>
        /// Overload that takes the exception parameter as a plain pointer, so IntPtr.Zero can be
        /// passed when there is no exception to record.
        /// </summary>
        [DllImport("dbghelp.dll", EntryPoint = "MiniDumpWriteDump", ExactSpelling = true, CharSet = CharSet.Unicode,
           SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        static extern bool MiniDumpWriteDump(IntPtr hProcess, UInt32 processId, SafeHandle hFile, UInt32 dumpType,
            IntPtr expParam, IntPtr userStreamParam, IntPtr callbackParam);

        /// <summary>
        /// Native OS thread id, which dbghelp expects in ThreadId; it is not the managed thread id.
        /// </summary>
        [DllImport("kernel32.dll", ExactSpelling = true)]
        static extern UInt32 GetCurrentThreadId();

        /// <summary>
        /// Sequential layout with 4-byte packing, matching the native exception-information
        /// structure that dbghelp reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        struct MiniDumpExceptionInformation
        {
            public uint ThreadId;
            public IntPtr ExceptionPointers;
            /// <summary>
            /// Marshalled as a 4-byte Win32 BOOL.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool ClientPointers;
        }

        /// <summary>
        /// Flags are combined with bitwise OR and cast to uint as the dump type. ValidTypeFlags is
        /// the OR of every other value, covering bits 0 through 17.
        /// </summary>
        [Flags]
        public enum Option : uint
        {
            // From dbghelp.h:
            Normal = 0x00000000,
            WithDataSegs = 0x00000001,
            WithFullMemory = 0x00000002,
            WithHandleData = 0x00000004,
            FilterMemory = 0x00000008,
            ScanMemory = 0x00000010,
            WithUnloadedModules = 0x00000020,
            WithIndirectlyReferencedMemory = 0x00000040,
            FilterModulePaths = 0x00000080,
            WithProcessThreadData = 0x00000100,
            WithPrivateReadWriteMemory = 0x00000200,
            WithoutOptionalData = 0x00000400,
            WithFullMemoryInfo = 0x00000800,
            WithThreadInfo = 0x00001000,
            WithCodeSegs = 0x00002000,
            WithoutAuxiliaryState = 0x00004000,
            WithFullAuxiliaryState = 0x00008000,
            WithPrivateWriteCopyMemory = 0x00010000,
            IgnoreInaccessibleMemory = 0x00020000,
            ValidTypeFlags = 0x0003ffff,
        };

        enum ExceptionInfo
        {
            None,
            Present
        }

        static bool Write(SafeHandle fileHandle, Option options, ExceptionInfo exceptionInfo)
        {
            Process currentProcess = Process.GetCurrentProcess();
            IntPtr currentProcessHandle = currentProcess.Handle;
            uint currentProcessId = (uint)currentProcess.Id;
            MiniDumpExceptionInformation exp;
            exp.ThreadId = GetCurrentThreadId();
            exp.ClientPointers = false;
            exp.ExceptionPointers = (IntPtr)0;

            // Marshal.GetExceptionPointers returns non-zero only while an exception is being
            // handled, so Present yields exception data only when called from a catch or filter.
            if (exceptionInfo == ExceptionInfo.Present)
            {
                exp.ExceptionPointers = Marshal.GetExceptionPointers();
            }

            // A zero pointer selects the IntPtr overload with IntPtr.Zero, so dbghelp writes a
            // dump with no exception stream. The native BOOL result is returned, and on false the
            // Win32 error can be read through Marshal.GetLastWin32Error because SetLastError is
            // true.
            return exp.ExceptionPointers == default(IntPtr) ?
                MiniDumpWriteDump(currentProcessHandle, currentProcessId, fileHandle, (uint)options,
                 IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) :
                MiniDumpWriteDump(currentProcessHandle, currentProcessId, fileHandle, (uint)options,
                ref exp, IntPtr.Zero, IntPtr.Zero);
        }

        static bool Write(SafeHandle fileHandle, Option dumpType)
        {
            return Write(fileHandle, dumpType, ExceptionInfo.None);
        }

        /// <summary>
        /// dmpPath is relative to &lt;current directory&gt;\Dump. For example, "a\crash.dmp"
        /// becomes &lt;cwd&gt;\Dump\a\crash.dmp, and &lt;cwd&gt;\Dump\a is created first. IO
        /// exceptions are not caught here and propagate to the caller.
        /// </summary>
        public static bool TryDump(string dmpPath, Option dmpType = Option.Normal)
        {
            var exepath = Path.Combine(Environment.CurrentDirectory, "Dump", dmpPath);
            string filePath = Path.GetDirectoryName(exepath);
            if (filePath != null && !Directory.Exists(filePath))
            {
                //文件夹不存在，则新建文件夹  
                Directory.CreateDirectory(filePath);
            }

            // FileMode.Create overwrites an existing dump file. The using block keeps the handle
            // open until Write returns and then closes it.
            using (FileStream dumpFile = new FileStream(exepath, FileMode.Create))
            {
                return Write(dumpFile.SafeFileHandle, dmpType);
            }
        }

    }
}
