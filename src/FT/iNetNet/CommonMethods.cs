using System.Configuration;
namespace FT.iNetNet
{
    public static class CommonMethods
    {
        // The user's info; every user's profile database is the one named OCProfileDB in Web.config.
        public static UserInfo SetUserInfo(string userID)
        {
            UserInfo info = new UserInfo();
            info.OCProfileDBConString = ConfigurationManager.ConnectionStrings["OCProfileDB"].ConnectionString;
            return info;
        }
    }
}
