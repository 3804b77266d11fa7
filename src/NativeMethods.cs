using System;
using System.Runtime.InteropServices;
using System.Text;


namespace eSConv
{
    /// <summary>
    /// The native methods
    /// </summary>
    ///<remarks>These are the references used for Kernel32, user32 and some utility DLLs</remarks>
    static class NativeMethods 
    {
        // BEGIN BRD - Conversion function signature (Function pointer is avoided to make a common calling function)
        /// <summary>
        /// Define for wrapper dlls
        /// </summary>
        private const string m_ksBoxLibrary = "ebBoxBRD.dll";
        /// <summary>
        /// Kernel
        /// </summary>
        private const string m_ksKernel = "kernel32";
        /// <summary>
        /// User32
        /// </summary>
        private const string m_ksUser32 = "User32.dll";
        /// <summary>
        /// /define for hashing library
        /// </summary>
        private const string m_ksHashLib = "eSThs.dll";
        /// <param name="strSection"></param>
        /// <param name="strKey"></param>
        /// <param name="strDef"></param>
        /// <param name="retVal"></param>
        /// <param name="size"></param>
        /// <param name="filePath"></param>
        /// <returns>Number of characters copied to the buffer</returns>
        [DllImport(m_ksKernel, CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        internal static extern int GetPrivateProfileString(string strSection, string strKey, string strDef, StringBuilder retVal, int size, string filePath);

        /// <returns>The integer value of the key, or nDefault when the key is missing</returns>
        [DllImport(m_ksKernel, CharSet = CharSet.Unicode, ExactSpelling = false, CallingConvention = CallingConvention.StdCall)]
        internal static extern int GetPrivateProfileInt(string strSection, string strKey, int nDefault, string filePath);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a DLL failed to load when this
        /// returns IntPtr.Zero.
        /// </summary>
        [DllImport(m_ksKernel, SetLastError = true)]
        public static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// disk free space
        /// </summary>
        /// <param name="lpDirectoryName"></param>
        /// <param name="lpFreeBytesAvailable"></param>
        /// <param name="lpTotalNumberOfBytes"></param>
        /// <param name="lpTotalNumberOfFreeBytes"></param>
        /// <returns>
        /// true if successful
        /// </returns>
        /// <remarks>
        /// This funciton actually retrieves information about the amount of space available on a disk volume (total).
        /// </remarks>
        [DllImport(m_ksKernel, SetLastError = true)]
        public static extern int GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable,
                            out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);
        /// <summary>
        /// Loads a string resource from the executable file associated with a specified module.
        /// </summary>
        /// <param name="hInstance">HANDLE for module</param>
        /// <param name="uID">resource identifier</param>
        /// <param name="lpBuffer">buffer where string to be copied</param>
        /// <param name="nBufferMax">size of buffer</param>
        /// <returns>
        /// int value
        /// </returns>
        [DllImport(m_ksUser32)]
        public static extern int LoadString(IntPtr hInstance, int uID, System.Text.StringBuilder lpBuffer, int nBufferMax);
        /// <summary>
        /// Converts Box data. The Box zip file is read from and the converted performed using the brd.
        /// </summary>
        /// <remarks>
        /// <para>The output is placed in the given output path. </para>
        /// <para> The output will be added into the zip file passed in the szDstZipPath.</para>
        /// <para>The Conversion progress is reported through the pdwPercentComplete, pdwNumDocs and pdwTotalDocs arguments</para>
        /// <para>The conversion can be aborted from the application at any point in time by signalling the hAbort.</para>
        /// </remarks>
        /// <param name="strSrcZipFilePath">" char* - Source Box zip File path.  </param>
        /// <param name="strDstZipFilePath">"char* - Output zip File Path" (the output file should exist) </param>
        /// <param name="strHashDllPath">"char* - Hashing DLL Path </param>
        /// <param name="hAbort">"HANDLE - Event for aborting" </param>
        /// <param name="hStatusChanged">int - HANDLE for status change event</param>
        /// <param name="pdwPercentComplete">%tage complete (may not be reported real time)</param>
        /// <param name="pdwNumDocs">number of documents that has been done processing</param>
        /// <param name="pdwTotalDocs">Total number of documents to be done.</param>
        /// <param name="strEncDllPath">"char* - szEncDllPath"</param>
        /// <param name="lpszOutPutMFPType">"char* - output device type"</param>
        [DllImport(m_ksBoxLibrary, CallingConvention = CallingConvention.Cdecl, ExactSpelling = true)]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern uint ebBoxConvert([MarshalAs(UnmanagedType.LPStr)] string strSrcZipFilePath,
                                                [MarshalAs(UnmanagedType.LPStr)] string strDstZipFilePath,
                                                [MarshalAs(UnmanagedType.LPStr)] string strHashDllPath,
                                                IntPtr hAbort, IntPtr hStatusChanged,
                                                ref uint pdwPercentComplete, ref uint pdwNumDocs, ref uint pdwTotalDocs,
                                                [MarshalAs(UnmanagedType.LPStr)] string strEncDllPath,
                                                [MarshalAs(UnmanagedType.LPStr)] string lpszOutPutMFPType);
        /// <summary>
        /// Creates the abort and status-change events passed to ebBoxConvert. A null return means
        /// failure, and the handle must be closed by the caller.
        /// </summary>
        [DllImport(m_ksKernel)]
        public static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, String lpName);
        
        /// <param name="uINoOfEvents">int number of handles</param>
        /// <param name="inpHandles">event handles</param>
        /// <param name="bWaitAll">wait for all indicator</param>
        /// <param name="dwMilliseconds">time period</param>
        [DllImport(m_ksKernel)]
        public static extern uint WaitForMultipleObjects(uint uINoOfEvents, IntPtr[] inpHandles, bool bWaitAll, uint dwMilliseconds);
        /// <summary>
        /// Needed for manual-reset events, which stay signalled until reset. Without it the next
        /// wait returns at once.
        /// </summary>
        [DllImport(m_ksKernel)]
        public static extern bool ResetEvent(IntPtr inpHandle);

        [DllImport(m_ksKernel)]
        public static extern bool SetEvent(IntPtr inpHandle);
        // End BRD

        [DllImport(m_ksHashLib, ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr MD5_entry([In] byte[] strInput, int nSize, [Out] byte[] strOutput);	
    }
}
