/*
 * Builds SQLite commands for the Face table without running them, so callers must execute them.
 */
using System.Data.SQLite;
using static Data.AVA;
namespace DataManager
{
	public class AnimationFaceEditAdapter : TableAdapter<FaceDataTable>
	{
		public SQLiteCommand GetFaceInfo(DBCommon dbCommon, string userId)
		{
			// Rows with a negative id are returned for every user. They sort by 99999 - id, so id
			// -3 gives 100002 and lands before positive ids in descending order.
			SQLiteCommand cmd = new SQLiteCommand
			{
				Connection = dbCommon.GetConnection(),
				CommandText = "SELECT id,CASE WHEN id<0 THEN 99999-id ELSE 0+id END AS sort_id,path,userId FROM Face WHERE userId = @userId or id<0 ORDER BY sort_id DESC"
			};
			// A null userId is bound as an empty string.
			cmd.Parameters.AddWithValue("@userId", userId ?? string.Empty);
			return cmd;
		}
		public SQLiteCommand InsFaceInfo(DBCommon dbCommon, FaceDataTable faceDataTbl)
		{
			return base.PrepareInsertCommand(dbCommon, faceDataTbl, 0);
		}
		public SQLiteCommand DelFaceInfo(DBCommon dbCommon, FaceDataTable faceDataTbl)
		{
			return base.PrepareDeleteCommand(dbCommon, faceDataTbl, 0);
		}
		public SQLiteCommand GetMaxId(DBCommon dbCommon)
		{
			return base.PrepareGetNewIdCommand(dbCommon);
		}
	}
}
