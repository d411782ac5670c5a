/*
 * Checks a user and session pair against the UserSession table in a SQLite database and answers
 * with a small XML response code.
 */
using System;
using Mono.Data.Sqlite;
namespace iNetNetAUTH
{
    public class ClsNetNetUtility
    {
        private readonly string conString;

        public ClsNetNetUtility(string conString)
        {
            this.conString = conString;
        }

        /// <summary>
        /// Passes only the first two arguments on, so the other two have no effect.
        /// </summary>
        public string SessionValidate(string userID, string sessionID, string unused1, string unused2)
        {
            return SessionValidate(userID, sessionID);
        }

        // Answers 10100 when the user holds the session in the profile database, else 10101.
        public string SessionValidate(string userID, string sessionID)
        {
            // Opens a fresh connection on each call and closes it when the using blocks end; a
            // failure to open or query throws instead of returning 10101.
            using (SqliteConnection con = new SqliteConnection(conString))
            using (SqliteCommand cmd = new SqliteCommand("SELECT COUNT(*) FROM UserSession WHERE UserID = @UserID AND SessionID = @SessionID", con))
            {
                cmd.Parameters.AddWithValue("@UserID", userID);
                cmd.Parameters.AddWithValue("@SessionID", sessionID);
                con.Open();
                if (Convert.ToInt64(cmd.ExecuteScalar()) > 0)
                    return "<Response><Code>10100</Code><Message>SUCCESS</Message></Response>";
                return "<Response><Code>10101</Code><Message>INVALID SESSION</Message></Response>";
            }
        }
    }
}
