/*
 * Converts text to and from uppercase hexadecimal of its UTF-8 bytes, so
 * DecryptQueryString(EncryptQueryString(s)) gives back s.
 */
using System;
using System.Text;
namespace FT.GenericBL
{
    public static class GenericMethods
    {
        // The HEX encoding: the text's UTF-8 bytes as hexadecimal digits.
        public static string EncryptQueryString(string text)
        {
            return BitConverter.ToString(Encoding.UTF8.GetBytes(text)).Replace("-", "");
        }

        public static string DecryptQueryString(string hex)
        {
            // Reads two hex digits per byte, so an odd trailing digit is dropped and a non-hex
            // pair makes Convert.ToByte throw.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
