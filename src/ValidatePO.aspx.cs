/*
 * Answers a payout session-check request with an XML reply. Page_Load reads a user ID and a
 * session ID from two query-string keys named in configuration, decodes them according to
 * PAYOUTREQUEST_ENCODE (BASE64, HEX or plain), and stores them in the hidden fields hidUserID and
 * hidSessionID. When the payout view status is ON, it validates the session and writes the result,
 * encoded the same way as the request. Otherwise it writes code 10102, and missing keys give code
 * 10103. Any exception is logged and no XML code is written.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using iNetNetAUTH;
using FT.iNetNet;
using FT;
using FT.GenericBL;
public partial class ValidatPO : FT.BasePageUI
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The try covers every step, so a malformed setting, a failed decode or a validation error
        // produces a log entry instead of an XML error code.
        try
        {

            // The setting holds the two query-string key names separated by '|': index 0 names the
            // user ID key, index 1 the session ID key. Fewer than two parts throws at queryKeys[1]
            // below and is only logged.
            string[] queryKeys = ConfigManager.PAYOUT_USERID_SESSIONID.Split('|');
            // Both configured keys must be in the query string, else the reply is 10103.
            if (Request.QueryString[queryKeys[0]] != null && Request.QueryString[queryKeys[1]] != null)
            {
                // The status is trimmed and upper-cased, so " on " also matches. The encoding
                // setting is compared exactly, so a lower-case "base64" falls through to the plain
                // branch.
                if (ConfigManager.PAYOUT_VIEW_STATUS.Trim().ToUpper() == "ON")
                {

                    if(ConfigManager.PAYOUTREQUEST_ENCODE== "BASE64")
                {
                        // Decoding must come first, because SetUserInfo and SessionValidate below
                        // read the decoded hidden-field values, not the raw query text.
                        hidUserID.Value = FT.TradingBL.CommonMethods.DecodeToBase64(Request.QueryString[queryKeys[0]].ToString());
                     hidSessionID.Value = FT.TradingBL.CommonMethods.DecodeToBase64(Request.QueryString[queryKeys[1]].ToString());
                    }
                    else if (ConfigManager.PAYOUTREQUEST_ENCODE == "HEX")
                    {
                      
                        hidUserID.Value = GenericMethods.DecryptQueryString(Request.QueryString[queryKeys[0]].ToString());
                        hidSessionID.Value = GenericMethods.DecryptQueryString(Request.QueryString[queryKeys[1]].ToString());
                    }
                    else
                    {
                        // Any other encoding value, including an empty one, takes the query values
                        // as they arrive.
                        hidUserID.Value = Request.QueryString[queryKeys[0]].ToString();
                        hidSessionID.Value = Request.QueryString[queryKeys[1]].ToString();
                    }
                    string res = string.Empty;

                    // The connection string handed to the validator comes from SetUserInfo applied
                    // to the decoded user ID, so the user ID decides which database checks the
                    // session.
                    iNetNetAUTH.ClsNetNetUtility objSession = new iNetNetAUTH.ClsNetNetUtility(FT.iNetNet.CommonMethods.SetUserInfo(hidUserID.Value).OCProfileDBConString.ToString());
                    if (ConfigManager.PAYOUTREQUEST_ENCODE == "BASE64")
                    {
                        // The reply uses the same scheme as the request, so the caller decodes it
                        // the same way. The encoded branches pass two extra empty strings, while
                        // the plain branch calls the two-argument SessionValidate.
                        res = FT.TradingBL.CommonMethods.EncodeToBase64(objSession.SessionValidate(hidUserID.Value.Trim(), hidSessionID.Value.Trim(), "",""));
                    }
                    else if (ConfigManager.PAYOUTREQUEST_ENCODE == "HEX")
                    {
                        res = GenericMethods.EncryptQueryString(objSession.SessionValidate(hidUserID.Value.Trim(), hidSessionID.Value.Trim(), "", ""));
                    }
                    else
                    {
                        res = objSession.SessionValidate(hidUserID.Value.Trim(), hidSessionID.Value.Trim());
                    }
                    Response.Write(res);

                }
                else if(ConfigManager.PAYOUTREQUEST_ENCODE== "BASE64")
                {
                    // With the status not ON, code 10102 is still wrapped in the configured
                    // encoding, as every reply from this page is.
                    Response.Write(FT.TradingBL.CommonMethods.EncodeToBase64("<Response><Code>10102</Code><Message>CONST_BACKOFICE_VALUE NOT SET</Message></Response>"));
                }
                else if (ConfigManager.PAYOUTREQUEST_ENCODE == "HEX")
                {
                    Response.Write(GenericMethods.EncryptQueryString("<Response><Code>10102</Code><Message>CONST_BACKOFICE_VALUE NOT SET</Message></Response>"));
                }
                else
                {
                    Response.Write("<Response><Code>10102</Code><Message>CONST_BACKOFICE_VALUE NOT SET</Message></Response>");
                }
            }
            else if (ConfigManager.PAYOUTREQUEST_ENCODE == "BASE64")
            {
                Response.Write(FT.TradingBL.CommonMethods.EncodeToBase64("<Response><Code>10103</Code><Message>INVALID NO OF PARAMETERS</Message></Response>"));
            }
            else if (ConfigManager.PAYOUTREQUEST_ENCODE == "HEX")
            {
                Response.Write(GenericMethods.EncryptQueryString("<Response><Code>10103</Code><Message>INVALID NO OF PARAMETERS</Message></Response>"));
            }
            else
            {
                Response.Write("<Response><Code>10103</Code><Message>INVALID NO OF PARAMETERS</Message></Response>");
            }
        }
        catch (Exception ex)
        {
            // The exception is not rethrown, so the caller receives no response code and this log
            // entry is the only record.
            LogWriter.WriteLog("ValidateBackOffice.aspx", "Page_Load", ex.ToString());

        }
    }
}
