using System;
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        /// <summary>
        /// The typed tables' common part: table name, typed row, Count and the row indexer.
        /// </summary>
        public abstract class AVADataTable<TRow> : DataTable where TRow : DataRow
        {
            /// <summary>
            /// Every DataTable.NewRow call goes through this factory, which is what makes the
            /// table's rows come out as TRow.
            /// </summary>
            private Func<DataRowBuilder, TRow> newRow;

            /// <summary>
            /// The factory must build the row type of this very table: each row constructor casts
            /// its Table to its own table class and throws otherwise.
            /// </summary>
            protected AVADataTable(string tableName, Func<DataRowBuilder, TRow> newRow) : 
                    base(tableName)
            {
                this.newRow = newRow;
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public TRow this[int index]
            {
                // Index must be between 0 and Count minus 1; otherwise DataRowCollection throws
                // IndexOutOfRangeException.
                get { return ((TRow)(this.Rows[index])); }
            }

            /// <summary>
            /// DataTable calls this for NewRow and for loading rows, so no row of a different type
            /// enters this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return this.newRow(builder);
            }

            /// <summary>
            /// This must name the same type the factory returns, since DataTable uses it to create
            /// typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// Columns are appended in call order, which fixes their ordinals. A second column with
            /// the same name throws DuplicateNameException.
            /// </summary>
            protected DataColumn AddColumn(string columnName, Type type)
            {
                return this.Columns.Add(columnName, type);
            }
        }

        public class LocalAnimeDataTable : AVADataTable<LocalAnimeRow>
        {
            internal DataColumn userIdColumn, typeColumn, animeKeyColumn, animeIdColumn, nameColumn, binPathColumn, createTimeColumn, previewPathColumn;

            public LocalAnimeDataTable() : 
                    base("LocalAnime", b => new LocalAnimeRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.typeColumn = AddColumn("type", typeof(int));
                this.animeKeyColumn = AddColumn("animeKey", typeof(string));
                this.animeIdColumn = AddColumn("animeId", typeof(string));
                this.nameColumn = AddColumn("name", typeof(string));
                this.binPathColumn = AddColumn("binPath", typeof(string));
                this.createTimeColumn = AddColumn("createTime", typeof(long));
                this.previewPathColumn = AddColumn("previewPath", typeof(string));
                // Setting PrimaryKey makes userId and animeKey non-nullable and unique as a pair.
                // Adding a row with either column null, or with a pair already present, throws.
                this.PrimaryKey = new DataColumn[] { this.userIdColumn, this.animeKeyColumn };
            }

            public LocalAnimeRow NewLocalAnimeRow()
            {
                // The row starts detached, with every column DBNull. It joins the table only
                // through AddLocalAnimeRow.
                return ((LocalAnimeRow)(this.NewRow()));
            }

            public void AddLocalAnimeRow(LocalAnimeRow row)
            {
                // This throws if the row belongs to another table or breaks the key rules.
                this.Rows.Add(row);
            }
        }

        public class ServerAnimeDataTable : AVADataTable<ServerAnimeRow>
        {
            internal DataColumn userIdColumn, animeKeyColumn, animeIdColumn, nameColumn, sizeColumn, downloadURLColumn, previewImageURLColumn, previewImagePathColumn, sendOutAnimeNumColumn, processedAnimeNumColumn;

            public ServerAnimeDataTable() : 
                    base("ServerAnime", b => new ServerAnimeRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.animeKeyColumn = AddColumn("animeKey", typeof(string));
                this.animeIdColumn = AddColumn("animeId", typeof(string));
                this.nameColumn = AddColumn("name", typeof(string));
                this.sizeColumn = AddColumn("size", typeof(int));
                this.downloadURLColumn = AddColumn("downloadURL", typeof(string));
                this.previewImageURLColumn = AddColumn("previewImageURL", typeof(string));
                this.previewImagePathColumn = AddColumn("previewImagePath", typeof(string));
                this.sendOutAnimeNumColumn = AddColumn("sendOutAnimeNum", typeof(int));
                this.processedAnimeNumColumn = AddColumn("processedAnimeNum", typeof(int));
                // The key is the same pair as in LocalAnime, so one row exists per user and
                // animeKey.
                this.PrimaryKey = new DataColumn[] { this.userIdColumn, this.animeKeyColumn };
            }
        }

        public class CharacterDataTable : AVADataTable<CharacterRow>
        {
            internal DataColumn idColumn, versionColumn, nameColumn, previewPathColumn, sortOrderColumn;

            public CharacterDataTable() : 
                    base("Character", b => new CharacterRow(b))
            {
                this.idColumn = AddColumn("id", typeof(string));
                this.versionColumn = AddColumn("version", typeof(string));
                this.nameColumn = AddColumn("name", typeof(string));
                this.previewPathColumn = AddColumn("previewPath", typeof(string));
                this.sortOrderColumn = AddColumn("sortOrder", typeof(int));
                // id alone is the key, so two characters with the same id cannot coexist, even
                // with different versions.
                this.PrimaryKey = new DataColumn[] { this.idColumn };
            }
        }

        public class MotionDataTable : AVADataTable<MotionRow>
        {
            internal DataColumn idColumn, nameColumn, characterIdColumn, previewPathColumn, priceColumn, deadLineColumn, updateTimeColumn, sortOrderColumn;

            public MotionDataTable() : 
                    base("Motion", b => new MotionRow(b))
            {
                this.idColumn = AddColumn("id", typeof(string));
                this.nameColumn = AddColumn("name", typeof(string));
                this.characterIdColumn = AddColumn("characterId", typeof(string));
                this.previewPathColumn = AddColumn("previewPath", typeof(string));
                this.priceColumn = AddColumn("price", typeof(int));
                // deadLine is kept as text while updateTime is a long.
                this.deadLineColumn = AddColumn("deadLine", typeof(string));
                this.updateTimeColumn = AddColumn("updateTime", typeof(long));
                this.sortOrderColumn = AddColumn("sortOrder", typeof(int));
                this.PrimaryKey = new DataColumn[] { this.idColumn };
            }
        }

        public class AdornGroupDataTable : AVADataTable<AdornGroupRow>
        {
            internal DataColumn idColumn, versionColumn, nameColumn, previewPathColumn, sortOrderColumn;

            public AdornGroupDataTable() : 
                    base("AdornGroup", b => new AdornGroupRow(b))
            {
                this.idColumn = AddColumn("id", typeof(string));
                this.versionColumn = AddColumn("version", typeof(string));
                this.nameColumn = AddColumn("name", typeof(string));
                this.previewPathColumn = AddColumn("previewPath", typeof(string));
                this.sortOrderColumn = AddColumn("sortOrder", typeof(int));
                this.PrimaryKey = new DataColumn[] { this.idColumn };
            }
        }

        public class AdornDataTable : AVADataTable<AdornRow>
        {
            internal DataColumn idColumn, nameColumn, adornGroupIdColumn, previewPathColumn, priceColumn, updateTimeColumn, deadLineColumn, sortOrderColumn;

            public AdornDataTable() : 
                    base("Adorn", b => new AdornRow(b))
            {
                this.idColumn = AddColumn("id", typeof(string));
                this.nameColumn = AddColumn("name", typeof(string));
                this.adornGroupIdColumn = AddColumn("adornGroupId", typeof(string));
                this.previewPathColumn = AddColumn("previewPath", typeof(string));
                this.priceColumn = AddColumn("price", typeof(int));
                this.updateTimeColumn = AddColumn("updateTime", typeof(long));
                this.deadLineColumn = AddColumn("deadLine", typeof(string));
                this.sortOrderColumn = AddColumn("sortOrder", typeof(int));
                this.PrimaryKey = new DataColumn[] { this.idColumn };
            }
        }

        public class UserContentDataTable : AVADataTable<UserContentRow>
        {
            internal DataColumn userIdColumn, typeColumn, idColumn, previewPathColumn, binPathColumn, remainTimesColumn, groupIdColumn, groupPreviewPathColumn;

            public UserContentDataTable() : 
                    base("UserContent", b => new UserContentRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.typeColumn = AddColumn("type", typeof(int));
                this.idColumn = AddColumn("id", typeof(string));
                this.previewPathColumn = AddColumn("previewPath", typeof(string));
                this.binPathColumn = AddColumn("binPath", typeof(string));
                this.remainTimesColumn = AddColumn("remainTimes", typeof(long));
                this.groupIdColumn = AddColumn("groupId", typeof(string));
                this.groupPreviewPathColumn = AddColumn("groupPreviewPath", typeof(string));
                // type is not part of the key. For the same user, two rows with the same id but
                // different types collide.
                this.PrimaryKey = new DataColumn[] { this.userIdColumn, this.idColumn };
            }
        }

        public class UserFavoriteDataTable : AVADataTable<UserFavoriteRow>
        {
            internal DataColumn userIdColumn, typeColumn, idColumn;

            public UserFavoriteDataTable() : 
                    base("UserFavorite", b => new UserFavoriteRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.typeColumn = AddColumn("type", typeof(int));
                this.idColumn = AddColumn("id", typeof(string));
                // As in UserContent, the key leaves out type. One favorite is allowed per user and
                // id, whatever its type.
                this.PrimaryKey = new DataColumn[] { this.userIdColumn, this.idColumn };
            }
        }

        public class FaceDataTable : AVADataTable<FaceRow>
        {
            internal DataColumn userIdColumn, idColumn, pathColumn;

            public FaceDataTable() : 
                    base("Face", b => new FaceRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.idColumn = AddColumn("id", typeof(string));
                this.pathColumn = AddColumn("path", typeof(string));
                this.PrimaryKey = new DataColumn[] { this.userIdColumn, this.idColumn };
            }
        }

        public class UserDataTable : AVADataTable<UserRow>
        {
            internal DataColumn userIdColumn, nickNameColumn, genderColumn, portraitUrlColumn, portraitPathColumn, homePageColumn, mailColumn, memorySpaceColumn, goldColumn;

            public UserDataTable() : 
                    base("User", b => new UserRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.nickNameColumn = AddColumn("nickName", typeof(string));
                this.genderColumn = AddColumn("gender", typeof(int));
                this.portraitUrlColumn = AddColumn("portraitUrl", typeof(string));
                this.portraitPathColumn = AddColumn("portraitPath", typeof(string));
                this.homePageColumn = AddColumn("homePage", typeof(string));
                this.mailColumn = AddColumn("mail", typeof(string));
                this.memorySpaceColumn = AddColumn("memorySpace", typeof(string));
                this.goldColumn = AddColumn("gold", typeof(int));
                this.PrimaryKey = new DataColumn[] { this.userIdColumn };
            }
        }

        public class LoginDataTable : AVADataTable<LoginRow>
        {
            internal DataColumn userIdColumn, autoLoginColumn, passwordColumn;

            public LoginDataTable() : 
                    base("Login", b => new LoginRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.autoLoginColumn = AddColumn("autoLogin", typeof(int));
                this.passwordColumn = AddColumn("password", typeof(string));
                // loginTime gets no field and no property on LoginRow. It can be reached only by
                // the column name "loginTime".
                AddColumn("loginTime", typeof(string));
                this.PrimaryKey = new DataColumn[] { this.userIdColumn };
            }
        }

        public class FriendDataTable : AVADataTable<FriendRow>
        {
            public FriendDataTable() : 
                    base("Friend", b => new FriendRow(b))
            {
                // Both columns exist only inside the key array, so the whole row is the key.
                // Neither value may be null, and each pair appears once. Read the columns by name
                // or through PrimaryKey.
                this.PrimaryKey = new DataColumn[] { AddColumn("userId", typeof(string)), AddColumn("friendUserId", typeof(string)) };
            }
        }

        public class NumberManagerDataTable : AVADataTable<NumberManagerRow>
        {
            internal DataColumn topNumColumn, typeColumn;

            public NumberManagerDataTable() : 
                    base("NumberManager", b => new NumberManagerRow(b))
            {
                this.topNumColumn = AddColumn("topNum", typeof(int));
                this.typeColumn = AddColumn("type", typeof(int));
                // type alone is the key, so there is at most one topNum per type.
                this.PrimaryKey = new DataColumn[] { this.typeColumn };
            }

            public NumberManagerRow NewNumberManagerRow()
            {
                return ((NumberManagerRow)(this.NewRow()));
            }

            public void AddNumberManagerRow(NumberManagerRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class VersionDataTable : AVADataTable<VersionRow>
        {
            internal DataColumn userIdColumn, typeColumn, versionColumn;

            public VersionDataTable() : 
                    base("Version", b => new VersionRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.typeColumn = AddColumn("type", typeof(int));
                this.versionColumn = AddColumn("version", typeof(string));
                // One version string is kept per user and type.
                this.PrimaryKey = new DataColumn[] { this.userIdColumn, this.typeColumn };
            }

            public VersionRow NewVersionRow()
            {
                return ((VersionRow)(this.NewRow()));
            }

            public void AddVersionRow(VersionRow row)
            {
                this.Rows.Add(row);
            }
        }

        public class SNSMessageDataTable : AVADataTable<SNSMessageRow>
        {
            internal DataColumn userIdColumn, idColumn, categoryColumn, contentColumn, fromUserIdColumn, toUserIdColumn, responseColumn, timeColumn, urlColumn, animeKeyColumn;

            public SNSMessageDataTable() : 
                    base("SNSMessage", b => new SNSMessageRow(b))
            {
                this.userIdColumn = AddColumn("userId", typeof(string));
                this.idColumn = AddColumn("id", typeof(string));
                this.categoryColumn = AddColumn("category", typeof(string));
                this.contentColumn = AddColumn("content", typeof(string));
                this.fromUserIdColumn = AddColumn("fromUserId", typeof(string));
                this.toUserIdColumn = AddColumn("toUserId", typeof(string));
                this.responseColumn = AddColumn("response", typeof(string));
                this.timeColumn = AddColumn("time", typeof(long));
                this.urlColumn = AddColumn("url", typeof(string));
                this.animeKeyColumn = AddColumn("animeKey", typeof(string));
                // Message ids are unique per user only, since userId is part of the key.
                this.PrimaryKey = new DataColumn[] { this.userIdColumn, this.idColumn };
            }
        }

        public class MessageDataTable : AVADataTable<MessageRow>
        {
            /// <summary>
            /// These column names are capitalised, unlike the other tables. Lookups by name must
            /// use "Id" and "Value".
            /// </summary>
            internal DataColumn IdColumn, ValueColumn;

            public MessageDataTable() : 
                    base("Message", b => new MessageRow(b))
            {
                this.IdColumn = AddColumn("Id", typeof(string));
                this.ValueColumn = AddColumn("Value", typeof(string));
                this.PrimaryKey = new DataColumn[] { this.IdColumn };
            }
        }
    }
}
