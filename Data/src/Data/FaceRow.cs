/*
 * Read-only typed access to a FaceDataTable row holding three strings, userId, id and path, each
 * found through the table cached by the constructor.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class FaceRow : DataRow
        {
            private FaceDataTable tableFace;

            internal FaceRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableFace = ((FaceDataTable)(this.Table));
            }

            public string userId
            {
                // Like the other two getters, this throws InvalidCastException when the cell holds
                // DBNull.
                get { return ((string)(this[this.tableFace.userIdColumn])); }
            }

            public string id
            {
                get { return ((string)(this[this.tableFace.idColumn])); }
            }

            public string path
            {
                get { return ((string)(this[this.tableFace.pathColumn])); }
            }
        }
    }
}
