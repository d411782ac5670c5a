/*
 * Holds the profile database connection string that CommonMethods.SetUserInfo fills in.
 */
namespace FT.iNetNet
{
    public class UserInfo
    {
        public string OCProfileDBConString;
    }
}
