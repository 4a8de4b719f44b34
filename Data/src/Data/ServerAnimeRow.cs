/*
 * Wraps one row of the ServerAnime table as a read-only, typed view. Each property looks up its
 * column on the cached table and casts the stored object straight to string or int. Unlike the
 * sibling row classes, the getters have no try/catch, so a DBNull value comes out as a plain
 * InvalidCastException. Callers are expected to check the matching Is…Null method first. The only
 * writes this class offers are the Set…Null methods, which store DBNull; every other value must be
 * put in through the table or the base indexer.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;

namespace Data
{
    public partial class AVA : DataSet
    {
        public partial class ServerAnimeRow : DataRow
        {
            /// <summary>
            /// Set once in the constructor and used by every accessor to reach the table's column
            /// objects.
            /// </summary>
            private ServerAnimeDataTable tableServerAnime;

            internal ServerAnimeRow(DataRowBuilder rb) : 
                    base(rb)
            {
                // The cast requires the builder to belong to a ServerAnimeDataTable; a row built
                // for any other table type fails here with InvalidCastException.
                this.tableServerAnime = ((ServerAnimeDataTable)(this.Table));
            }

            /// <summary>
            /// No null helper exists for userId, animeKey or downloadURL, so a DBNull in those
            /// columns can't be tested for through this class before reading.
            /// </summary>
            public string userId
            {
                get { return ((string)(this[this.tableServerAnime.userIdColumn])); }
            }

            public string animeKey
            {
                get { return ((string)(this[this.tableServerAnime.animeKeyColumn])); }
            }

            public string animeId
            {
                get { return ((string)(this[this.tableServerAnime.animeIdColumn])); }
            }

            public string name
            {
                get { return ((string)(this[this.tableServerAnime.nameColumn])); }
            }

            /// <summary>
            /// Unboxing needs the stored object to be exactly an int; a boxed long or short throws
            /// even when the number would fit.
            /// </summary>
            public int size
            {
                get { return ((int)(this[this.tableServerAnime.sizeColumn])); }
            }

            public string downloadURL
            {
                get { return ((string)(this[this.tableServerAnime.downloadURLColumn])); }
            }

            public string previewImageURL
            {
                get { return ((string)(this[this.tableServerAnime.previewImageURLColumn])); }
            }

            public string previewImagePath
            {
                get { return ((string)(this[this.tableServerAnime.previewImagePathColumn])); }
            }

            /// <summary>
            /// The same int unboxing rule applies to sendOutAnimeNum and processedAnimeNum, so a
            /// DBNull here throws unless IssendOutAnimeNumNull or IsprocessedAnimeNumNull is
            /// checked first.
            /// </summary>
            public int sendOutAnimeNum
            {
                get { return ((int)(this[this.tableServerAnime.sendOutAnimeNumColumn])); }
            }

            public int processedAnimeNum
            {
                get { return ((int)(this[this.tableServerAnime.processedAnimeNumColumn])); }
            }

            /// <summary>
            /// Returns true when animeId holds DBNull; check it before reading animeId, because
            /// that getter would throw.
            /// </summary>
            [DebuggerNonUserCode()]
            public bool IsanimeIdNull()
            {
                return this.IsNull(this.tableServerAnime.animeIdColumn);
            }

            [DebuggerNonUserCode()]
            public void SetanimeIdNull()
            {
                // Writes DBNull through the base DataRow indexer, since this class declares no
                // setters.
                base[this.tableServerAnime.animeIdColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsnameNull()
            {
                return this.IsNull(this.tableServerAnime.nameColumn);
            }

            [DebuggerNonUserCode()]
            public void SetnameNull()
            {
                base[this.tableServerAnime.nameColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IspreviewImagePathNull()
            {
                return this.IsNull(this.tableServerAnime.previewImagePathColumn);
            }

            [DebuggerNonUserCode()]
            public void SetpreviewImagePathNull()
            {
                base[this.tableServerAnime.previewImagePathColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IspreviewImageURLNull()
            {
                return this.IsNull(this.tableServerAnime.previewImageURLColumn);
            }

            [DebuggerNonUserCode()]
            public void SetpreviewImageURLNull()
            {
                base[this.tableServerAnime.previewImageURLColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IsprocessedAnimeNumNull()
            {
                return this.IsNull(this.tableServerAnime.processedAnimeNumColumn);
            }

            [DebuggerNonUserCode()]
            public void SetprocessedAnimeNumNull()
            {
                base[this.tableServerAnime.processedAnimeNumColumn] = Convert.DBNull;
            }

            [DebuggerNonUserCode()]
            public bool IssendOutAnimeNumNull()
            {
                return this.IsNull(this.tableServerAnime.sendOutAnimeNumColumn);
            }

            [DebuggerNonUserCode()]
            public void SetsendOutAnimeNumNull()
            {
                base[this.tableServerAnime.sendOutAnimeNumColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Checking this first keeps a read of size from failing on a DBNull value.
            /// </summary>
            [DebuggerNonUserCode()]
            public bool IssizeNull()
            {
                return this.IsNull(this.tableServerAnime.sizeColumn);
            }

            [DebuggerNonUserCode()]
            public void SetsizeNull()
            {
                base[this.tableServerAnime.sizeColumn] = Convert.DBNull;
            }
        }
    }
}
