/*
 * Finds serial port names by reading the registry's HARDWARE\DEVICEMAP\SERIALCOMM key through
 * advapi32 calls. GetSerialPortNames opens the key under HKEY_LOCAL_MACHINE and enumerates its
 * values by index into fixed 255-character ANSI buffers. It keeps the data of each value whose
 * name contains "VCP" or "Serial", then closes the key in finally if it was opened.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.SafeHandles;
using System.IO.Ports;

namespace NorlaTro
{
    static class SPC
    {
        [DllImport("advapi32.dll", EntryPoint = "RegCloseKey", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int RegCloseKey(IntPtr hKey);
        [DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int RegOpenKey(IntPtr hKey, string lpSubKey, ref IntPtr phkResult);
        [DllImport("advapi32.dll", EntryPoint = "RegEnumValueA", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int RegEnumValue(IntPtr hKey, int dwIndex, [MarshalAs( UnmanagedType.VBByRefStr )]ref string lpValueName, ref int lpcbValueName, IntPtr lpReserved, IntPtr lpType, [MarshalAs( UnmanagedType.VBByRefStr )]ref string lpData, ref int lpcbData);

        /// <summary>
        /// Returns an empty array, never null, when the key cannot be opened or no value matches.
        /// An exception during enumeration is swallowed, and the names gathered before it are still
        /// returned.
        /// </summary>
        public static string[] GetSerialPortNames()
        {
            List<String> availablePorts = new List<string>();

            // Handles are pointer-sized; IntPtr(int) sign-extends HKEY_LOCAL_MACHINE as Windows
            // defines it.
            IntPtr hKey = new IntPtr(-2147483646);
            IntPtr phkResult = new IntPtr(-1);
            int openResult = RegOpenKey(hKey, "Hardware\\DEVICEMAP\\SERIALCOMM", ref phkResult);
            try
            {
                if (openResult == 0)
                {
                    int dwIndex = 0;
                    const int MAX_PATH = 0xff;
                    const int ERROR_NO_MORE_ITEMS = 259;
                    // VBByRefStr marshalling writes into the string passed in, so it must be
                    // preallocated. The 255 spaces are that room, and the two size variables tell
                    // the API the capacity.
                    string lpValueName = "".PadRight(MAX_PATH, ' ');
                    int lpcbValueName = MAX_PATH;
                    int lpcbData = MAX_PATH;
                    string lpData = "".PadRight(MAX_PATH, ' ');
                    while (RegEnumValue(phkResult, dwIndex, ref lpValueName, ref lpcbValueName, IntPtr.Zero, IntPtr.Zero, ref lpData, ref lpcbData) != ERROR_NO_MORE_ITEMS)
                    {
                        // The filter applies to the value name, while the value data holds the
                        // port name that is returned.
                        if (lpcbData > 0 && (lpValueName.Contains("VCP") || lpValueName.Contains("Serial")))
                        {
                            // When the reported size counts the terminating null, it is dropped.
                            // For example, data "COM3" reported as 5 becomes 4, so Substring
                            // yields "COM3".
                            if (lpData[lpcbData - 1] == '\0')
                            {
                                lpcbData--;
                            }
                            availablePorts.Add(lpData.Substring(0, lpcbData));
                        }
                        dwIndex++;
                        // The call overwrites the buffers and their sizes, so both are reset before
                        // the next index.
                        lpValueName = "".PadRight(MAX_PATH, ' ');
                        lpData = "".PadRight(MAX_PATH, ' ');
                        lpcbValueName = MAX_PATH;
                        lpcbData = MAX_PATH;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (openResult == 0)
                {
                    RegCloseKey(phkResult);
                }
            }

            if (availablePorts.Count == 0)
            {
                return new string[0];
            }
            else
            {
                return availablePorts.ToArray();
            }
        }

    }
}
