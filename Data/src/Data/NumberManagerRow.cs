/*
 * Read-write typed row of NumberManagerDataTable with two int columns, topNum and type, reached
 * through the column objects of the table cached at construction.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class NumberManagerRow : DataRow
        {
            private NumberManagerDataTable tableNumberManager;

            internal NumberManagerRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableNumberManager = ((NumberManagerDataTable)(this.Table));
            }

            public int topNum
            {
                get { return ((int)(this[this.tableNumberManager.topNumColumn])); }
                // Writes go through the DataRow indexer, so they are tracked in the row's state
                // like any DataRow edit; reads unbox to int and throw on DBNull.
                set { this[this.tableNumberManager.topNumColumn] = value; }
            }

            public int type
            {
                get { return ((int)(this[this.tableNumberManager.typeColumn])); }
                set { this[this.tableNumberManager.typeColumn] = value; }
            }
        }
    }
}
