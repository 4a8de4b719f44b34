/*
 * Plain field holder for a message record, plus static string codes for its category and response
 * fields.
 */
namespace DataManager.Bean
{
	public class SnsMessageInfo
	{
		/// <summary>
		/// These codes are static but not readonly or const, so any code can reassign them. The
		/// category and response fields are compared against them as strings.
		/// </summary>
		public static string CATEGORY_NET = "12";
		public static string CATEGORY_REQUEST = "21";
		public static string CATEGORY_RESPONSE = "22";
		public static string CATEGORY_FRIEND = "23";
		public static string RESPONSE_AGREE = "1";
		public static string RESPONSE_REFUSE = "0";
		public static string RESPONSE_OUT_TIME = "9";
		public string userId;
		public string id;
		public string category;
		public string content;
		public string fromUser;
		public string nickName;
		public string portraitUrl;
		public string portraitImagePath;
		public string toUser;
		public string response;
		public long time;
		public int size;
		public string url;
		public string animeKey;
	}
}
