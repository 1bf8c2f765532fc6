using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Security.Principal;

namespace JalraRo.Common.Native
{
    public class Impersonator
    {
        public static void RunImpersonated(string userName, string domainName, string password, Action action)
        {
            if (Win32NativeMethods.LogonUser(userName, domainName, password, (int)LogonType.LOGON32_LOGON_INTERACTIVE,
                        (int)LogonProvider.LOGON32_PROVIDER_DEFAULT, out SafeAccessTokenHandle safeAccessTokenHandle) != 0)
            {
                WindowsIdentity.RunImpersonated(safeAccessTokenHandle, action);
            }
            else
            {
                // Zugriff verweigert. Mit diesem Netzwerkpfad konnte keine Verbindung hergestellt werden. Dies kann an einer ungültigen Namens- auf Kennwortkombination liegen, die vom Computer verwendet wird, der für den Zugriff auf den Dienst eingerichtet wurde.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
        
        public static void RunImpersonated(string userName, string domainName, string password, LogonType logonType, LogonProvider logonProvider, Action action)
        {
            if (Win32NativeMethods.LogonUser(userName, domainName, password, (int)logonType,
                 (int)logonProvider, out SafeAccessTokenHandle safeAccessTokenHandle) != 0)
            {
                WindowsIdentity.RunImpersonated(safeAccessTokenHandle, action);
            }
            else
            {
                // Zugriff verweigert. Mit diesem Netzwerkpfad konnte keine Verbindung hergestellt werden. Dies kann an einer ungültigen Namens- auf Kennwortkombination liegen, die vom Computer verwendet wird, der für den Zugriff auf den Dienst eingerichtet wurde.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        public static T RunImpersonated<T>(string userName, string domainName, string password, LogonType logonType, LogonProvider logonProvider, Func<T> func)
        {
            if (Win32NativeMethods.LogonUser(userName, domainName, password, (int)logonType,
                 (int)logonProvider, out SafeAccessTokenHandle safeAccessTokenHandle) != 0)
            {
                return WindowsIdentity.RunImpersonated(safeAccessTokenHandle, func);
            }
            else
            {
                // Zugriff verweigert. Mit diesem Netzwerkpfad konnte keine Verbindung hergestellt werden. Dies kann an einer ungültigen Namens- auf Kennwortkombination liegen, die vom Computer verwendet wird, der für den Zugriff auf den Dienst eingerichtet wurde.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
    }
}
