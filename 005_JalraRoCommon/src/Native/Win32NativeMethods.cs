/*
 * Declares LogonUser from advapi32 with Unicode strings. A nonzero return means success, and the
 * error code can be read from Marshal.GetLastWin32Error.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace JalraRo.Common.Native
{
    public class Win32NativeMethods
    {
        [DllImport("advapi32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int LogonUser(string lpszUserName, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out SafeAccessTokenHandle phToken);
    }
}
