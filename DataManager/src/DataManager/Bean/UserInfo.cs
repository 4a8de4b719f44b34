/*
 * Plain field holder for a user's profile, login and status data, with no behaviour.
 */
using System;
using System.Security.Policy;
namespace DataManager.Bean
{
	public class UserInfo
	{
		public string userName;
		public string userId;
		public string nickName;
		public string gender;
		/// <summary>
		/// Url here is System.Security.Policy.Url, imported above, not System.Uri. The same type is
		/// used for homePage.
		/// </summary>
		public Url portraitUrl;
		public string portraitPath;
		public Url homePage;
		public string mail;
		public int gold;
		public string memorySpace;
		public bool autoLogin;
		public string password;
		public int userStatus;
		public string onlineStatus;
		public bool friend;
		/// <summary>
		/// DateTime is a struct, so expirationDateTime holds DateTime.MinValue until it is set,
		/// never null.
		/// </summary>
		public DateTime expirationDateTime;
		public string loginTime;
		public string birthday;
		public string cellphone;
		public string realname;
		public string birthplace;
		public string residence;
		public string qq;
		public string school;
		public string company;
		public string hobby;
		public string label;
		public string points;
		public string rank;
		public string medal;
		public string beSearchedByInfo;
		/// <summary>
		/// The int fields default to 0 and the bool fields default to false when they are not
		/// assigned.
		/// </summary>
		public int onlineType;
	}
}
