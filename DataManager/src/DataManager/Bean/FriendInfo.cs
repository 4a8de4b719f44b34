/*
 * Pairs a user id with a friend's user id; no logic.
 */
namespace DataManager.Bean
{
	public class FriendInfo
	{
		public string userId;
		public string friendUserId;
	}
}
