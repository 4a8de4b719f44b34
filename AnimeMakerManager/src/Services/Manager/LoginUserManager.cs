using Util;

namespace Services.Manager
{
    /// <summary>
    /// ログイン中のユーザー。
    /// </summary>
    public class LoginUserManager
    {
        private static LoginUserManager instance = null;

        /// <summary>
        /// Created on the first call; later calls return the same instance.
        /// </summary>
        public static LoginUserManager getInstance()
        {
            if (null == instance)
            {
                instance = new LoginUserManager();
            }
            return instance;
        }

        /// <summary>
        /// ログイン前は共通ユーザー。
        /// </summary>
        public string getUserId()
        {
            // The configured user name serves as the user id.
            return Config.GetConfig().UserName;
        }
    }
}
