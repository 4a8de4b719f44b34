/*
 * Typed read-only view of one AdornGroupDataTable row in the AVA data set. The constructor caches
 * the owning table, so each property can index the row by that table's column object and cast the
 * stored value to its C# type.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class AdornGroupRow : DataRow
        {
            private AdornGroupDataTable tableAdornGroup;

            internal AdornGroupRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableAdornGroup = ((AdornGroupDataTable)(this.Table));
            }

            public string id
            {
                // A DBNull cell makes this string cast throw InvalidCastException, as in every
                // getter here; sortOrder's unboxing to int fails the same way.
                get { return ((string)(this[this.tableAdornGroup.idColumn])); }
            }

            public string version
            {
                get { return ((string)(this[this.tableAdornGroup.versionColumn])); }
            }

            public string name
            {
                get { return ((string)(this[this.tableAdornGroup.nameColumn])); }
            }

            public string previewPath
            {
                get { return ((string)(this[this.tableAdornGroup.previewPathColumn])); }
            }

            public int sortOrder
            {
                get { return ((int)(this[this.tableAdornGroup.sortOrderColumn])); }
            }
        }
    }
}
