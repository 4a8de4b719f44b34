/*
 * Row type for FriendDataTable with no typed accessors; its values are reached through the
 * inherited DataRow members.
 */
using System.Data;

namespace Data
{
    public partial class AVA : DataSet
    {
        public class FriendRow : DataRow
        {
            internal FriendRow(DataRowBuilder rb) : 
                    base(rb)
            {
            }
        }
    }
}
