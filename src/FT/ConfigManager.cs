/*
 * Exposes three appSettings values by key; each property reads Web.config's AppSettings again on
 * every access and returns null when the key is absent.
 */
using System.Configuration;
namespace FT
{
    public static class ConfigManager
    {
        public static string PAYOUT_USERID_SESSIONID { get { return ConfigurationManager.AppSettings["PAYOUT_USERID_SESSIONID"]; } }
        public static string PAYOUT_VIEW_STATUS { get { return ConfigurationManager.AppSettings["PAYOUT_VIEW_STATUS"]; } }
        public static string PAYOUTREQUEST_ENCODE { get { return ConfigurationManager.AppSettings["PAYOUTREQUEST_ENCODE"]; } }
    }
}
