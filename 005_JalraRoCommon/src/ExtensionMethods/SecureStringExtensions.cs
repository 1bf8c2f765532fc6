/*
 * Copies a SecureString into an ordinary managed string. The secret is decrypted into an unmanaged
 * Unicode buffer and read into a string, and the finally block zeroes and frees that buffer even
 * when reading fails.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace JalraRo.Common.ExtensionMethods
{
    public static class SecureStringExtensions
    {
        public static string ToUnsecureString(this SecureString securePassword)
        {
            if (securePassword == null)
                throw new ArgumentNullException("securePassword");

            IntPtr unmanagedString = IntPtr.Zero;
            try
            {
                unmanagedString = Marshal.SecureStringToGlobalAllocUnicode(securePassword);
                return Marshal.PtrToStringUni(unmanagedString);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(unmanagedString);
            }
        }
    }
}
