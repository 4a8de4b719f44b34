/*
 * Read-only typed access to one CharacterDataTable row: id, version, name, previewPath and
 * sortOrder, each read through the column objects of the table cached at construction.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class CharacterRow : DataRow
        {
            private CharacterDataTable tableCharacter;

            internal CharacterRow(DataRowBuilder rb) : 
                    base(rb)
            {
                // The cast ties the row to CharacterDataTable; a builder whose table is another
                // type makes this throw InvalidCastException.
                this.tableCharacter = ((CharacterDataTable)(this.Table));
            }

            public string id
            {
                get { return ((string)(this[this.tableCharacter.idColumn])); }
            }

            public string version
            {
                get { return ((string)(this[this.tableCharacter.versionColumn])); }
            }

            public string name
            {
                get { return ((string)(this[this.tableCharacter.nameColumn])); }
            }

            public string previewPath
            {
                get { return ((string)(this[this.tableCharacter.previewPathColumn])); }
            }

            public int sortOrder
            {
                // Unboxes exactly to int, so the cell must hold an Int32; DBNull throws, as in the
                // string getters.
                get { return ((int)(this[this.tableCharacter.sortOrderColumn])); }
            }
        }
    }
}
