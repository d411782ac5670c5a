using System;
using System.Text;
namespace FT.TradingBL
{
    public static class CommonMethods
    {
        // The BASE64 encoding: the text's UTF-8 bytes in Base64.
        public static string EncodeToBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public static string DecodeToBase64(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }
    }
}
