/*
 * Plain data holder for one saved login record, filled and read by LoginTableAdapter.
 */
namespace DataManager.Bean
{
    public class LoginInfo
    {

        //使用者Id
        public string userId;       

        //使用者密碼
        public string password;

        //是否自動登入
        public bool autoLogin;

        //登入時間
        public string loginTime;
    }
}
