/*
 * Typed read-write row of LocalAnimeDataTable in AVA. Getters index the row by the cached table's
 * column objects and cast to string, int or long, and setters assign through the same DataRow
 * indexer.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class LocalAnimeRow : DataRow
        {
            private LocalAnimeDataTable tableLocalAnime;

            internal LocalAnimeRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableLocalAnime = ((LocalAnimeDataTable)(this.Table));
            }

            public string userId
            {
                get { return ((string)(this[this.tableLocalAnime.userIdColumn])); }
                // Assignment goes through the DataRow indexer, so the column's type and
                // constraints are checked there, and an Unchanged row that belongs to a table
                // becomes Modified.
                set { this[this.tableLocalAnime.userIdColumn] = value; }
            }

            public int type
            {
                // Unboxes exactly to int, so the cell must hold an Int32; DBNull or any other
                // boxed type throws InvalidCastException.
                get { return ((int)(this[this.tableLocalAnime.typeColumn])); }
                set { this[this.tableLocalAnime.typeColumn] = value; }
            }

            public string animeKey
            {
                get { return ((string)(this[this.tableLocalAnime.animeKeyColumn])); }
                set { this[this.tableLocalAnime.animeKeyColumn] = value; }
            }

            public string animeId
            {
                get { return ((string)(this[this.tableLocalAnime.animeIdColumn])); }
                set { this[this.tableLocalAnime.animeIdColumn] = value; }
            }

            public string name
            {
                get { return ((string)(this[this.tableLocalAnime.nameColumn])); }
                set { this[this.tableLocalAnime.nameColumn] = value; }
            }

            public string binPath
            {
                get { return ((string)(this[this.tableLocalAnime.binPathColumn])); }
                set { this[this.tableLocalAnime.binPathColumn] = value; }
            }

            public long createTime
            {
                // createTime is unboxed as long, so the column must store Int64 values; DBNull
                // throws here, as it does in every getter.
                get { return ((long)(this[this.tableLocalAnime.createTimeColumn])); }
                set { this[this.tableLocalAnime.createTimeColumn] = value; }
            }

            public string previewPath
            {
                get { return ((string)(this[this.tableLocalAnime.previewPathColumn])); }
                set { this[this.tableLocalAnime.previewPathColumn] = value; }
            }
        }
    }
}
