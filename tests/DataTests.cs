/*
 * Exercises each table adapter of the DataManager catalogue against a fresh SQLite database, then
 * DBCommon itself. Every test takes its catalogue from NewDb, which opens a DBCommon on a new
 * program folder and lets the program create its tables, so no test sees another's rows. Adapters
 * are built over that one DBCommon, and several tests mix them: favourites and purchased contents
 * feed the character and motion queries. The tests pin down list order, inserts that replace a row
 * with the same key, lookups that give null when nothing matches, and what a failing statement
 * gives back.
 */
using System.Collections.Generic;
using DataManager;
using DataManager.Bean;
using Xunit;
using static Data.AVA;

namespace Tests
{
	public class DataTests
	{
		/// <summary>A new program folder whose catalogue has the tables, made by the adapters as the program makes them.</summary>
		static DBCommon NewDb()
		{
			Helpers.NewAppFolder();
			DBCommon db = new DBCommon();
			// The catalogue is opened before the program creates its tables on it.
			db.Open();
			AnimeMaker.Program.CreateTables(db);
			return db;
		}

		/// <summary>
		/// The name and preview path are the id with a prefix, so a row read back can be checked
		/// from the id alone: c1 gives nc1 and pc1.
		/// </summary>
		static CharacterInfo Character(string id, int sortOrder)
		{
			return new CharacterInfo { id = id, name = "n" + id, previewPath = "p" + id, sortOrder = sortOrder, version = "1" };
		}

		/// <summary>
		/// Price 10 and deadline "d" are fixed; updateTime is the value the new-motion and
		/// new-character queries compare with a threshold.
		/// </summary>
		static MotionInfo Motion(string id, string characterId, int sortOrder, long updateTime)
		{
			return new MotionInfo { id = id, name = "n" + id, characterId = characterId, previewPath = "p" + id, price = 10, deadLine = "d", sortOrder = sortOrder, updateTime = updateTime };
		}

		/// <summary>
		/// The group preview path is "gp" plus groupId, so groupId c1 gives gpc1, which the bought
		/// lists return as previewPath; remainTimes starts at 3.
		/// </summary>
		static UserContentInfo Content(string userId, string id, int type, string groupId)
		{
			return new UserContentInfo { userId = userId, id = id, type = type, groupId = groupId, groupPreviewPath = "gp" + groupId, previewPath = "p" + id, binPath = "b" + id, remainTimes = 3 };
		}

		[Fact]
		public void CharactersAreSavedUpdatedAndListed()
		{
			DBCommon db = NewDb();
			CharacterTableAdapter characters = new CharacterTableAdapter(db);
			Assert.True(characters.InsertCharacterInfo(Character("c1", 1)));
			Assert.True(characters.InsertCharacterInfo(Character("c2", 5)));
			// Inserting c1 again with a new name and sortOrder succeeds and replaces the row
			// instead of failing on the repeated id.
			CharacterInfo c1 = Character("c1", 9);
			c1.name = "renamed";
			Assert.True(characters.InsertCharacterInfo(c1));
			CharacterInfo got = characters.GetCharacter("c1");
			Assert.Equal(new[] { "renamed", "pc1", "1" }, new[] { got.name, got.previewPath, got.version });
			Assert.Equal(9, got.sortOrder);
			Assert.Null(characters.GetCharacter("none"));
			// Two ids for three inserts, so the repeated c1 left a single row; c1 now has
			// sortOrder 9 against c2's 5.
			Assert.Equal(new[] { "c1", "c2" }, characters.GetAllCharacterList().ConvertAll(c => c.id));
			MotionTableAdapter motions = new MotionTableAdapter(db);
			motions.InsertMotionInfo(Motion("m1", "c1", 1, 1000));
			motions.InsertMotionInfo(Motion("m2", "c2", 1, 2000));
			motions.InsertMotionInfo(Motion("m3", "c2", 2, 2100));
			// Only c2 has motions updated after 1500 (2000 and 2100); c1's only motion is at 1000,
			// so c1 is not new.
			Assert.Equal(new[] { "c2" }, characters.GetNewCharacterList(1500).ConvertAll(c => c.id));
			new UserFavoriteTableAdapter(db).InsertUserFavoriteInfo("u1", "m1");
			// Favourites are stored per motion, and the character comes through the favourite
			// motion m1, whose characterId is c1.
			Assert.Equal(new[] { "c1" }, characters.GetFavoriteCharacterList("u1", 0).ConvertAll(c => c.id));
			// closed and opened again, the same catalogue answers
			db.Close();
			db.Open();
			Assert.Equal("renamed", characters.GetCharacter("c1").name);
			// A user with no favourites gets an empty list, not null.
			Assert.Empty(characters.GetFavoriteCharacterList("u2", 0));
		}

		[Fact]
		public void MotionsAreSavedAndListedByCharacterFavoriteTimeAndPurchase()
		{
			DBCommon db = NewDb();
			MotionTableAdapter motions = new MotionTableAdapter(db);
			Assert.True(motions.InsertMotionInfo(Motion("m1", "c1", 1, 1000)));
			Assert.True(motions.InsertMotionInfo(Motion("m2", "c1", 3, 2000)));
			Assert.True(motions.InsertMotionInfo(Motion("m3", "c2", 2, 2000)));
			MotionInfo m = motions.GetMotion("m2");
			// Every field set by Motion comes back, with updateTime read as a long.
			Assert.Equal(new object[] { "nm2", "c1", "pm2", 10, "d", 3, 2000L }, new object[] { m.name, m.characterId, m.previewPath, m.price, m.deadLine, m.sortOrder, m.updateTime });
			Assert.Null(motions.GetMotion("none"));
			// Only c1's motions are listed: m2 (sortOrder 3) ahead of m1 (sortOrder 1). m3 belongs
			// to c2.
			Assert.Equal(new[] { "m2", "m1" }, motions.GetAllMotionList("c1").ConvertAll(x => x.id));
			new UserFavoriteTableAdapter(db).InsertUserFavoriteInfo("u1", "m1");
			// Favourites are filtered by both user and character.
			Assert.Equal(new[] { "m1" }, motions.GetFavoriteMotionList("u1", "c1").ConvertAll(x => x.id));
			// m2, updated at 2000, counts as new against 1500; m1 at 1000 does not.
			Assert.True(motions.IsNewMotion("m2", 1500));
			Assert.False(motions.IsNewMotion("m1", 1500));
			// New motions are limited to the character: m3 also has 2000 but belongs to c2.
			Assert.Equal(new[] { "m2" }, motions.GetNewMotions("c1", 1500).ConvertAll(x => x.id));
			new UserContentTableAdapter(db).InsertUserContentInfo(Content("u1", "m3", 0, "c2"));
			// A purchase is a user-content row whose id is the motion id and whose groupId is the
			// character, so it lists m3 under c2 and nothing under c1.
			Assert.Equal(new[] { "m3" }, motions.GetBuyMotionList("u1", "c2").ConvertAll(x => x.id));
			Assert.Empty(motions.GetBuyMotionList("u1", "c1"));
		}

		[Fact]
		public void AdornsAndAdornGroupsAreSavedAndListed()
		{
			DBCommon db = NewDb();
			AdornTableAdapter adorns = new AdornTableAdapter(db);
			// Each row holds id, group, sortOrder and updateTime, in that order; the last two are
			// parsed below.
			foreach (string[] a in new[] { new[] { "a1", "g1", "1", "1000" }, new[] { "a2", "g1", "2", "2000" }, new[] { "a3", "g2", "3", "2000" } })
			{
				Assert.True(adorns.InsertAdornInfo(new AdornInfo { id = a[0], adornGroupId = a[1], name = "n" + a[0], previewPath = "p" + a[0], price = 5, deadLine = "d", sortOrder = int.Parse(a[2]), updateTime = long.Parse(a[3]) }));
			}
			// g1's adorns, with a2 (sortOrder 2) ahead of a1 (1); a3 is in g2.
			Assert.Equal(new[] { "a2", "a1" }, adorns.GetAdornListByGroup("g1").ConvertAll(x => x.id));
			AdornInfo got = adorns.GetAdorn("a1");
			Assert.Equal(new object[] { "g1", "na1", "pa1", 5, "d", 1, 1000L }, new object[] { got.adornGroupId, got.name, got.previewPath, got.price, got.deadLine, got.sortOrder, got.updateTime });
			Assert.Null(adorns.GetAdorn("none"));
			Assert.True(adorns.IsNewAdorn("a2", 1500));
			Assert.False(adorns.IsNewAdorn("a1", 1500));
			// New adorns span all groups. a3 and a2 are both at 2000, and a3 with sortOrder 3
			// comes first; 3000 is past every updateTime, so nothing is new.
			Assert.Equal(new[] { "a3", "a2" }, adorns.getNewAdorns(1500).ConvertAll(x => x.id));
			Assert.Empty(adorns.getNewAdorns(3000));

			AdornGroupTableAdapter groups = new AdornGroupTableAdapter(db);
			Assert.True(groups.InsertAdornGroupInfo(new AdornGroupInfo { id = "g1", name = "b", previewPath = "p", sortOrder = 1, version = "v" }));
			// g2 is saved without a version.
			Assert.True(groups.InsertAdornGroupInfo(new AdornGroupInfo { id = "g2", name = "a", previewPath = "p", sortOrder = 1 }));
			Assert.True(groups.InsertAdornGroupInfo(new AdornGroupInfo { id = "g3", name = "c", previewPath = "p", sortOrder = 5 }));
			// g3, with sortOrder 5, leads; the tie at 1 between g1 and g2 comes out as g2, then
			// g1.
			Assert.Equal(new[] { "g3", "g2", "g1" }, groups.GetAdornGroupList().ConvertAll(x => x.id));
			Assert.Equal(new[] { 5, 1, 1 }, groups.GetAdornGroupList().ConvertAll(x => x.sortOrder));
			AdornGroupInfo g = groups.GetAdornGroup("g1");
			Assert.Equal(new object[] { "b", "p", 1, "v" }, new object[] { g.name, g.previewPath, g.sortOrder, g.version });
			Assert.Null(groups.GetAdornGroup("none"));
		}

		[Fact]
		public void UserContentsAndFavoritesAreSavedFoundAndDeleted()
		{
			DBCommon db = NewDb();
			UserContentTableAdapter contents = new UserContentTableAdapter(db);
			Assert.True(contents.InsertUserContentInfo(Content("u1", "m1", 0, "c1")));
			Assert.True(contents.InsertUserContentInfo(Content("u1", "m2", 0, "c1")));
			UserContentInfo again = Content("u1", "m1", 0, "c1");
			again.remainTimes = 2;
			// The same user and id again replaces the row, so the read below sees remainTimes 2.
			Assert.True(contents.InsertUserContentInfo(again));
			UserContentInfo got = contents.GetUserContent("u1", "m1");
			// remainTimes reads back as a long.
			Assert.Equal(new object[] { 0, "c1", "pm1", "gpc1", 2L, "bm1" }, new object[] { got.type, got.groupId, got.previewPath, got.groupPreviewPath, got.remainTimes, got.binPath });
			Assert.Null(contents.GetUserContent("u2", "m1"));
			// Bought characters come from content rows of the given type, one per groupId: the two
			// motions under c1 give a single character whose preview is the group preview path.
			List<CharacterInfo> bought = contents.GetBuyCharacterList("u1", 0);
			Assert.Equal(new[] { "c1", "gpc1" }, new[] { bought[0].id, bought[0].previewPath });
			Assert.Single(bought);
			// An adorn purchase uses TYPE_ADORN with the adorn group as groupId, and is listed as
			// an adorn group.
			contents.InsertUserContentInfo(Content("u1", "x1", UserContentInfo.TYPE_ADORN, "g1"));
			List<AdornGroupInfo> groups = contents.GetBuyAdornList("u1", UserContentInfo.TYPE_ADORN);
			Assert.Equal(new[] { "g1", "gpg1" }, new[] { groups[0].id, groups[0].previewPath });
			Assert.Single(groups);
			Assert.Empty(contents.GetBuyAdornList("u2", UserContentInfo.TYPE_ADORN));

			UserFavoriteTableAdapter favorites = new UserFavoriteTableAdapter(db);
			Assert.True(favorites.InsertUserFavoriteInfo("u1", "m1"));
			// The favourite reads back with type 0.
			UserFavoriteInfo fav = favorites.GetUserFavorite("u1", "m1", 0);
			Assert.Equal(new object[] { "u1", "m1", 0 }, new object[] { fav.userId, fav.id, fav.type });
			Assert.True(favorites.DeleteUserFavorite("u1", "m1"));
			Assert.Null(favorites.GetUserFavorite("u1", "m1", 0));
			// Deleting a favourite that is already gone returns false.
			Assert.False(favorites.DeleteUserFavorite("u1", "m1"));
		}

		[Fact]
		public void FacesAreSavedAndTheFaceEditCommandsRunOnTheFaceTable()
		{
			DBCommon db = NewDb();
			FaceTableAdapter faces = new FaceTableAdapter(db);
			Assert.True(faces.insertFaceInfo(new FaceInfo { userId = "u1", id = "3", path = "old" }));
			// A second insert for u1 and id 3 replaces the path "old" with p3.
			Assert.True(faces.insertFaceInfo(new FaceInfo { userId = "u1", id = "3", path = "p3" }));
			// A row with an empty userId and id -1 is a preset face.
			Assert.True(faces.insertFaceInfo(new FaceInfo { userId = "", id = "-1", path = "preset" }));
			Assert.True(faces.insertFaceInfo(new FaceInfo { userId = "u2", id = "4", path = "p4" }));

			// The edit adapter builds commands on db; they are run through DBCommon.
			AnimationFaceEditAdapter edit = new AnimationFaceEditAdapter();
			FaceDataTable face = new FaceDataTable();
			// Row values are userId, id and path.
			face.Rows.Add("u1", "7", "p7");
			Assert.Equal(1, db.ExecuteNonQuery(edit.InsFaceInfo(db, face)));
			// GetMaxId gives one past the largest id: the ids are 3, -1, 4 and 7, so 8.
			Assert.Equal(8L, edit.GetMaxId(db).ExecuteScalar());
			FaceDataTable list = db.ExecuteQuery<FaceDataTable>(edit.GetFaceInfo(db, "u1"));
			// The edit listing for u1 also takes in the preset row with the empty userId. The
			// order is -1, 7, 3, and u2's face is left out.
			Assert.Equal(new[] { "-1", "7", "3" }, new[] { list[0].id, list[1].id, list[2].id });
			Assert.Equal(new[] { "preset", "p7", "p3" }, new[] { list[0].path, list[1].path, list[2].path });
			Assert.Equal(3, list.Count);
			// DelFaceInfo removes the row the table holds (u1, 7), which leaves two.
			Assert.Equal(1, db.ExecuteNonQuery(edit.DelFaceInfo(db, face)));
			Assert.Equal(2, db.ExecuteQuery<FaceDataTable>(edit.GetFaceInfo(db, "u1")).Count);
			// The adapter's own listing leaves out the preset, so only u1's id 3 remains.
			Assert.Equal(new[] { "3" }, faces.getFaceInfo("u1").ConvertAll(f => f.id));
			Assert.Empty(faces.getFaceInfo("u3"));
			// deleteFaceInfo matches on userId and id, and a second delete finds nothing.
			Assert.True(faces.deleteFaceInfo(new FaceInfo { userId = "u2", id = "4" }));
			Assert.False(faces.deleteFaceInfo(new FaceInfo { userId = "u2", id = "4" }));
			Assert.Empty(faces.getFaceInfo("u2"));
		}

		static UserInfo User(string userId, string nickName)
		{
			// Every field is set, the URLs as Url objects whose Value is compared below as a
			// string.
			return new UserInfo { userId = userId, nickName = nickName, gender = "1", portraitUrl = new System.Security.Policy.Url("http://h/p.png"), portraitPath = "pp",
				homePage = new System.Security.Policy.Url("http://h/home"), mail = "m@h", memorySpace = "10", gold = 7 };
		}

		[Fact]
		public void UsersAreSavedUpdatedAndRead()
		{
			DBCommon db = NewDb();
			UserTableAdapter users = new UserTableAdapter(db);
			Assert.False(users.isUserExisted("u1"));
			// insertUserInfo returns the count of affected rows.
			Assert.Equal(1, users.insertUserInfo(User("u1", "nick")));
			Assert.True(users.isUserExisted("u1"));
			UserInfo got = users.getUserInfo("u1");
			Assert.Equal(new object[] { "nick", "1", "http://h/p.png", "pp", "http://h/home", "m@h", "10", 7 },
				new object[] { got.nickName, got.gender, got.portraitUrl.Value, got.portraitPath, got.homePage.Value, got.mail, got.memorySpace, got.gold });
			// A partial update: nickName and gold change, while fields left unset here, such as
			// mail, keep their stored values.
			UserInfo change = new UserInfo { userId = "u1", nickName = "new", gold = 9 };
			Assert.Equal(1, users.updateUserInfo(change));
			got = users.getUserInfo("u1");
			Assert.Equal(new object[] { "new", "m@h", 9 }, new object[] { got.nickName, got.mail, got.gold });
			Assert.Null(users.getUserInfo("u2"));
			// Updating a user that has no row affects 0 rows.
			Assert.Equal(0, users.updateUserInfo(new UserInfo { userId = "u2", nickName = "x" }));
		}

		[Fact]
		public void UserListsAndPortraitPathsAreSaved()
		{
			UserTableAdapter users = new UserTableAdapter(NewDb());
			users.insertUserInfo(new List<UserInfo> { User("u1", "a"), User("u2", "b") });
			// The update for u3, who was never inserted, does not create u3, as the last check
			// shows.
			users.updateUserInfo(new List<UserInfo> { new UserInfo { userId = "u1", nickName = "x" }, new UserInfo { userId = "u3", nickName = "y" } });
			// Only u2's portrait path changes; its nickname stays b.
			users.updatePortraitImagePath(new UserInfo { userId = "u2", portraitPath = "new.png" });
			// The list update changed u1's nickname, and its portrait path stayed pp.
			Assert.Equal(new[] { "x", "pp" }, new[] { users.getUserInfo("u1").nickName, users.getUserInfo("u1").portraitPath });
			Assert.Equal(new[] { "b", "new.png" }, new[] { users.getUserInfo("u2").nickName, users.getUserInfo("u2").portraitPath });
			Assert.False(users.isUserExisted("u3"));
		}

		[Fact]
		public void LoginsAreFoundAndUpdated()
		{
			LoginTableAdapter logins = new LoginTableAdapter(NewDb());
			logins.insertLoginInfo(new LoginInfo { userId = "u1", password = "a", autoLogin = false, loginTime = "1" });
			logins.insertLoginInfo(new LoginInfo { userId = "u2", password = "b", autoLogin = false, loginTime = "2" });
			// isUserLogin is true for any stored row, here with autoLogin false.
			Assert.True(logins.isUserLogin("u1"));
			Assert.False(logins.isUserLogin("u3"));
			logins.updateLoginInfo(new LoginInfo { userId = "u1", password = "new", autoLogin = true, loginTime = "3" });
			// Updating u3, who has no row, adds none: isUserLogin stays false below.
			logins.updateLoginInfo(new LoginInfo { userId = "u3", password = "x", loginTime = "4" });
			// u1's new loginTime 3 is the latest, so u1 heads the list.
			LoginInfo first = logins.getLoginedAcounts(5)[0];
			Assert.Equal(new object[] { "u1", "new", true }, new object[] { first.userId, first.password, first.autoLogin });
			Assert.False(logins.isUserLogin("u3"));
		}

		[Fact]
		public void LoginsAreSavedListedNewestFirstAndDeleted()
		{
			DBCommon db = NewDb();
			LoginTableAdapter logins = new LoginTableAdapter(db);
			Assert.Equal(1, logins.insertLoginInfo(new LoginInfo { userId = "u1", password = "a", autoLogin = true, loginTime = "1" }));
			Assert.Equal(1, logins.insertLoginInfo(new LoginInfo { userId = "u2", password = "b", autoLogin = false, loginTime = "2" }));
			List<LoginInfo> list = logins.getLoginedAcounts(5);
			// Newest login first: loginTime 2 comes before 1, and autoLogin reads back as a bool.
			Assert.Equal(new[] { "u2", "u1" }, list.ConvertAll(l => l.userId));
			Assert.Equal(new[] { "b", "a" }, list.ConvertAll(l => l.password));
			Assert.Equal(new[] { false, true }, list.ConvertAll(l => l.autoLogin));
			// The argument caps the number of rows returned.
			Assert.Equal(new[] { "u2" }, logins.getLoginedAcounts(1).ConvertAll(l => l.userId));
			// deleteLoginInfo returns the number of rows removed: 1, then 0 for the same user.
			Assert.Equal(1, logins.deleteLoginInfo("u2"));
			Assert.Equal(0, logins.deleteLoginInfo("u2"));
			Assert.Equal(new[] { "u1" }, logins.getLoginedAcounts(5).ConvertAll(l => l.userId));
		}

		[Fact]
		public void VersionsAreSavedUpdatedAndRead()
		{
			DBCommon db = NewDb();
			VersionTableAdapter versions = new VersionTableAdapter(db);
			versions.insertVersionInfo(new VersionInfo { userId = "u1", type = 5, version = "v1" });
			// Versions are keyed by user and type.
			Assert.Equal("v1", versions.getVersionInfo("u1", 5).version);
			versions.updateVersionInfo(new VersionInfo { userId = "u1", type = 5, version = "v2" });
			VersionInfo got = versions.getVersionInfo("u1", 5);
			Assert.Equal(new object[] { "u1", 5, "v2" }, new object[] { got.userId, got.type, got.version });
			// Another type for the same user has no row, so the result is null.
			Assert.Null(versions.getVersionInfo("u1", 6));
			// an update that fails is not taken for done
			db.ExecuteNonQuery("DROP TABLE " + DatabaseConstants.TABLE_VERSION);
			// With the table dropped, the SQLite error reaches the caller as a SQLiteException.
			Assert.Throws<System.Data.SQLite.SQLiteException>(() => versions.updateVersionInfo(new VersionInfo { userId = "u1", type = 5, version = "v3" }));
		}

		[Fact]
		public void ManagedTopNumbersCountUpPerType()
		{
			NumberManagerInfoTableAdapter numbers = new NumberManagerInfoTableAdapter(NewDb());
			// Each call hands out the current number and counts up from 0: ANIME gives 0, 1, 2,
			// while FACE keeps its own count starting at 0.
			Assert.Equal(0, numbers.getManagedTopNum(NumberManagerInfoTableAdapter.TYPE_ANIME));
			Assert.Equal(1, numbers.getManagedTopNum(NumberManagerInfoTableAdapter.TYPE_ANIME));
			Assert.Equal(0, numbers.getManagedTopNum(NumberManagerInfoTableAdapter.TYPE_FACE));
			Assert.Equal(2, numbers.getManagedTopNum(NumberManagerInfoTableAdapter.TYPE_ANIME));
		}

		[Fact]
		public void ManagedTopNumbersAreInsertedAndUpdated()
		{
			NumberManagerInfoTableAdapter numbers = new NumberManagerInfoTableAdapter(NewDb());
			// A second insert for a type that already has a row returns false and leaves topNum at
			// 5, so the next number is 6.
			Assert.True(numbers.insertManagedNumInfo(new NumberManagerInfo { type = NumberManagerInfo.TYPE_FACE, topNum = 5 }));
			Assert.False(numbers.insertManagedNumInfo(new NumberManagerInfo { type = NumberManagerInfo.TYPE_FACE, topNum = 7 }));
			Assert.Equal(6, numbers.getManagedTopNum(NumberManagerInfo.TYPE_FACE));
			// Setting FACE to 10 makes 11 the next number. ANIME has no row, and this update
			// creates none, so its count still starts at 0.
			numbers.updateManagedNumInfo(NumberManagerInfo.TYPE_FACE, 10);
			numbers.updateManagedNumInfo(NumberManagerInfo.TYPE_ANIME, 10);
			Assert.Equal(11, numbers.getManagedTopNum(NumberManagerInfo.TYPE_FACE));
			Assert.Equal(0, numbers.getManagedTopNum(NumberManagerInfo.TYPE_ANIME));
		}

		static ServerAnimeInfo ServerAnime(string animeKey, string name)
		{
			// animeId is the key prefixed with "i".
			return new ServerAnimeInfo { animeKey = animeKey, animeId = "i" + animeKey, name = name, size = 3, downloadUrl = "d", previewImgUrl = "u", previewImgPath = "p", sendOutAnimeNum = 1, processedAnimeNum = 2 };
		}

		[Fact]
		public void ServerAnimationsAreSavedForTheUserFoundAndUpdated()
		{
			ServerAnimeTableAdapter server = new ServerAnimeTableAdapter(NewDb());
			// Rows are stored under the user passed here, not under a field of each info.
			Assert.True(server.insertServerAnimationFile(new List<ServerAnimeInfo> { ServerAnime("k1", "a"), ServerAnime("k2", "b") }, "u1"));
			// Inserting k1 again replaces its name instead of adding a row.
			Assert.True(server.insertServerAnimationFile(new List<ServerAnimeInfo> { ServerAnime("k1", "renamed") }, "u1"));
			Assert.Equal(new[] { "k1", "k2" }, server.getServerAnimationFileList("u1").ConvertAll(a => a.animeKey));
			Assert.Empty(server.getServerAnimationFileList("u2"));
			ServerAnimeInfo got = server.getServerAnimationFile("u1", "k1");
			Assert.Equal(new object[] { "u1", "ik1", "renamed", 3, "d", "u", "p", 1, 2 },
				new object[] { got.userId, got.animeId, got.name, got.size, got.downloadUrl, got.previewImgUrl, got.previewImgPath, got.sendOutAnimeNum, got.processedAnimeNum });
			Assert.Null(server.getServerAnimationFile("u2", "k1"));
			got.processedAnimeNum = 4;
			Assert.True(server.updateServerAnimationFile(got));
			Assert.Equal(4, server.getServerAnimationFile("u1", "k1").processedAnimeNum);
			// The update is keyed by user and animeKey; with u2 no row matches, so it returns
			// false.
			got.userId = "u2";
			Assert.False(server.updateServerAnimationFile(got));
		}

		static LocalAnimeInfo Anime(string userId, string animeKey, int type)
		{
			// animeId and name are the key with a prefix: k1 gives idk1 and nk1.
			return new LocalAnimeInfo { userId = userId, animeKey = animeKey, animeId = "id" + animeKey, name = "n" + animeKey, type = type, binPath = "b", previewPath = "p" };
		}

		[Fact]
		public void LocalAnimationsAreSavedListedNewestFirstAndDeleted()
		{
			DBCommon db = NewDb();
			LocalAnimeTableAdapter animes = new LocalAnimeTableAdapter(db);
			// The insert sets createTime from the clock in ticks; the value is checked against
			// these bounds below.
			long before = System.DateTime.Now.Ticks;
			Assert.True(animes.insertLocalAnime(Anime("u1", "k1", 0)));
			Assert.True(animes.insertLocalAnime(Anime("u1", "k2", 1)));
			Assert.True(animes.insertLocalAnime(Anime("u2", "k3", 0)));
			// u1's animations are listed newest first: k2 before k1.
			Assert.Equal(new[] { "k2", "k1" }, animes.getLocalAnimeList("u1").ConvertAll(a => a.animeKey));
			// A null user lists the rows of every user.
			Assert.Equal(3, animes.getLocalAnimeList(null).Count);
			LocalAnimeInfo got = animes.getLocalAnimeInfo("u1", "k1");
			Assert.Equal(new object[] { "idk1", "nk1", 0, "b", "p" }, new object[] { got.animeId, got.name, got.type, got.binPath, got.previewPath });
			Assert.InRange(got.createTime, before, System.DateTime.Now.Ticks);
			Assert.True(animes.deleteLocalAnime(got));
			Assert.Null(animes.getLocalAnimeInfo("u1", "k1"));
			// A second delete of the same row returns false.
			Assert.False(animes.deleteLocalAnime(got));
			// a query that fails gives no list, not an empty one
			db.ExecuteNonQuery("DROP TABLE " + DatabaseConstants.TABLE_LOCAL_ANIME);
			// Both overloads give null once the table is gone.
			Assert.Null(animes.getLocalAnimeList("u1"));
			Assert.Null(animes.getLocalAnimeList("u1", 0));
		}

		[Fact]
		public void LocalAnimationsOfATypeAreListedAndServerAnimationsDeleted()
		{
			DBCommon db = NewDb();
			LocalAnimeTableAdapter animes = new LocalAnimeTableAdapter(db);
			animes.insertLocalAnime(Anime("u1", "k1", 0));
			animes.insertLocalAnime(Anime("u1", "k2", 1));
			animes.insertLocalAnime(Anime("u1", "k3", 0));
			animes.insertLocalAnime(Anime("u2", "k4", 0));
			// Filtered by user and type, newest first; type 2 matches nothing and gives an empty
			// list.
			Assert.Equal(new[] { "k3", "k1" }, animes.getLocalAnimeList("u1", 0).ConvertAll(a => a.animeKey));
			Assert.Empty(animes.getLocalAnimeList("u1", 2));
			ServerAnimeTableAdapter server = new ServerAnimeTableAdapter(db);
			server.insertServerAnimationFile(new List<ServerAnimeInfo> { ServerAnime("k1", "a") }, "u1");
			// deleteServerAnimation removes the server row only for the matching user, and u2 has
			// no k1.
			Assert.False(animes.deleteServerAnimation("u2", "k1"));
			Assert.True(animes.deleteServerAnimation("u1", "k1"));
			Assert.Null(server.getServerAnimationFile("u1", "k1"));
		}

		[Fact]
		public void DBCommonRunsTransactionsAndTypedQueries()
		{
			DBCommon db = NewDb();
			CharacterTableAdapter characters = new CharacterTableAdapter(db);
			// The insert runs inside the transaction, so RollBack drops it.
			db.BeginTransaction();
			characters.InsertCharacterInfo(Character("c1", 1));
			db.RollBack();
			Assert.Null(characters.GetCharacter("c1"));
			db.BeginTransaction();
			characters.InsertCharacterInfo(Character("c2", 2));
			db.Commit();
			// ExecuteQuery fills the given typed table from plain SQL and returns it, so only c2
			// is found.
			CharacterDataTable all = (CharacterDataTable)db.ExecuteQuery(new CharacterDataTable(), "SELECT * FROM Character");
			Assert.Equal("nc2", all[0].name);
			Assert.Equal(1, all.Count);
			// ExecuteQueryAll makes the table itself; selecting two columns is enough to fill
			// sortOrder.
			CharacterDataTable named = (CharacterDataTable)db.ExecuteQueryAll<CharacterDataTable>("SELECT id, sortOrder FROM Character");
			Assert.Equal(2, named[0].sortOrder);
			// grouped, only the groups that pass the having clause
			characters.InsertCharacterInfo(Character("c3", 2));
			characters.InsertCharacterInfo(Character("c4", 4));
			// The group column and the having clause follow two nulls. sortOrders are 2 (c2), 2
			// (c3) and 4 (c4), so one group passes: sortOrder 2 with count 2, both read as long.
			System.Data.DataTable groups = db.ExecuteQuery<System.Data.DataTable>(characters.GetQueryCommand("Character", new[] { "sortOrder", "count(*)" }, null, null, "sortOrder", "count(*) > 1", null));
			Assert.Equal(new object[] { 1, 2L, 2L }, new[] { groups.Rows.Count, groups.Rows[0][0], groups.Rows[0][1] });
			// a transaction that cannot begin (the catalogue is not open) is an error
			Assert.Throws<System.InvalidOperationException>(() => new DBCommon().BeginTransaction());
		}
	}
}
