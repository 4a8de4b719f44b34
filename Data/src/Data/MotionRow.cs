/*
 * Read-only typed row of MotionDataTable. The constructor caches the owning table, and each of the
 * eight getters reads one column through it and casts the value to string, int or long.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class MotionRow : DataRow
        {
            private MotionDataTable tableMotion;

            internal MotionRow(DataRowBuilder rb) : 
                    base(rb)
            {
                this.tableMotion = ((MotionDataTable)(this.Table));
            }

            public string id
            {
                get { return ((string)(this[this.tableMotion.idColumn])); }
            }

            public string name
            {
                get { return ((string)(this[this.tableMotion.nameColumn])); }
            }

            public string characterId
            {
                get { return ((string)(this[this.tableMotion.characterIdColumn])); }
            }

            public string previewPath
            {
                get { return ((string)(this[this.tableMotion.previewPathColumn])); }
            }

            public int price
            {
                get { return ((int)(this[this.tableMotion.priceColumn])); }
            }

            public string deadLine
            {
                // deadLine comes back as the raw stored string; this row does no date parsing.
                get { return ((string)(this[this.tableMotion.deadLineColumn])); }
            }

            public long updateTime
            {
                // Unboxed as long, so the column must hold Int64; a cell holding an Int32 would
                // throw InvalidCastException.
                get { return ((long)(this[this.tableMotion.updateTimeColumn])); }
            }

            public int sortOrder
            {
                // As with every getter here, a DBNull cell throws rather than giving a default.
                get { return ((int)(this[this.tableMotion.sortOrderColumn])); }
            }
        }
    }
}
