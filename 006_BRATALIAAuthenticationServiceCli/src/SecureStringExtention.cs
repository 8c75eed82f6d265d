using System;
using System.Runtime.InteropServices;
using System.Security;

namespace BRATALIA.AuthenticationService.SecureStringExtention
{
    /// <summary>
    /// Conversions between SecureString and string, and comparison of a SecureString's text, for the places
    /// where a password has to pass as a plain string (the object factory, the configuration files).
    /// </summary>
    public static class SecureStringExtention
    {
        /// <summary>
        /// A new SecureString holding the text; null gives an empty one. The result is not read-only.
        /// </summary>
        public static SecureString ConvertToSecureString(this string value)
        {
            SecureString secure = new SecureString();
            if (value != null)
            {
                foreach (char c in value)
                {
                    secure.AppendChar(c);
                }
            }
            return secure;
        }

        /// <summary>
        /// The text of the SecureString; null gives an empty string. The unmanaged copy is zeroed and freed.
        /// </summary>
        public static string ConvertToString(this SecureString value)
        {
            if (value == null || value.Length == 0)
            {
                return string.Empty;
            }
            IntPtr text = IntPtr.Zero;
            try
            {
                text = Marshal.SecureStringToGlobalAllocUnicode(value);
                return Marshal.PtrToStringUni(text, value.Length);
            }
            finally
            {
                if (text != IntPtr.Zero)
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(text);
                }
            }
        }

        /// <summary>
        /// Whether the two hold the same text (ordinal); null counts as empty.
        /// </summary>
        public static bool Compare(this SecureString value, SecureString other)
        {
            return Compare(value, ConvertToString(other));
        }

        /// <summary>
        /// Whether the SecureString holds this text (ordinal); null counts as empty.
        /// </summary>
        public static bool Compare(this SecureString value, string other)
        {
            return string.Equals(ConvertToString(value), other ?? string.Empty, StringComparison.Ordinal);
        }
    }
}
