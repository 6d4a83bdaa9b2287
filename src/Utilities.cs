using System;
using System.Globalization;
using System.Text;

namespace SessionOne
{
    /// <summary>
    /// Conversions between bytes, hex text and ASCII text.
    /// </summary>
    static class Utilities
    {
        /// <summary>
        /// Upper case hex text of the bytes, two digits each.
        /// </summary>
        internal static string ToString(byte[] bytes)
        {
            StringBuilder hex = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                hex.Append(b.ToString("X2"));
            }
            return hex.ToString();
        }

        /// <summary>
        /// True for a non-empty string of hex digits only.
        /// </summary>
        internal static bool IsHexString(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (char c in text)
            {
                if (!IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        internal static bool IsHexDigit(char c)
        {
            return (c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f');
        }

        /// <summary>
        /// The bytes that hex text stands for, two digits a byte.
        /// </summary>
        internal static byte[] getBytesFromHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            }
            return bytes;
        }

        /// <summary>
        /// The characters whose codes the hex text holds, one for each two digits.
        /// </summary>
        internal static string HexToAscii(string hex)
        {
            StringBuilder ascii = new StringBuilder(hex.Length / 2);
            foreach (byte b in getBytesFromHex(hex))
            {
                ascii.Append((char)b);
            }
            return ascii.ToString();
        }

        /// <summary>
        /// Hex text of the character codes, two digits a character.
        /// </summary>
        internal static string AsciiToHex(string ascii)
        {
            StringBuilder hex = new StringBuilder(ascii.Length * 2);
            foreach (char c in ascii)
            {
                hex.Append(((byte)c).ToString("X2"));
            }
            return hex.ToString();
        }
    }

    /// <summary>
    /// Error log of the discovery and network code. Off unless EnableErrorLog is set.
    /// </summary>
    static class ErrorLogs
    {
        internal static bool EnableErrorLog { get; set; }

        /// <summary>
        /// Appends the exception, with the time, to ErrorLog.txt in the settings directory.
        /// </summary>
        internal static void WriteErrorLog(Exception exception)
        {
            if (!EnableErrorLog)
            {
                return;
            }
            try
            {
                string fileName = System.IO.Path.Combine(SessionOneForm.SessionOneSettings.directoryToStoreSettings(), "ErrorLog.txt");
                System.IO.File.AppendAllText(fileName, DateTime.Now.ToString("MMM-dd-yy HH:mm:ss") + ": " + exception + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Order checks on the trend of RSSI values.
    /// </summary>
    static class SortTools
    {
        /// <summary>
        /// True when each value is at least the one before it.
        /// </summary>
        internal static bool IsSorted(int[] values)
        {
            for (int i = 1; i < values.Length; i++)
            {
                if (values[i] < values[i - 1])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when each value is at most the one before it.
        /// </summary>
        internal static bool IsSortedDescending(int[] values)
        {
            for (int i = 1; i < values.Length; i++)
            {
                if (values[i] > values[i - 1])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
