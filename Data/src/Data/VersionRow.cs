/*
 * Read-write typed row of VersionDataTable holding userId, type and version. Each getter casts the
 * cell found through the cached table's column, and each setter writes that same cell.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class VersionRow : DataRow
        {
            private VersionDataTable tableVersion;

            internal VersionRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableVersion = ((VersionDataTable)(this.Table));
            }

            public string userId
            {
                get { return ((string)(this[this.tableVersion.userIdColumn])); }
                // Setting a value runs the indexer's type conversion and constraint checks for the
                // column and can raise the table's column-change events.
                set { this[this.tableVersion.userIdColumn] = value; }
            }

            public int type
            {
                get { return ((int)(this[this.tableVersion.typeColumn])); }
                set { this[this.tableVersion.typeColumn] = value; }
            }

            public string version
            {
                get { return ((string)(this[this.tableVersion.versionColumn])); }
                // version is handled as a plain string here, neither parsed nor compared.
                set { this[this.tableVersion.versionColumn] = value; }
            }
        }
    }
}
