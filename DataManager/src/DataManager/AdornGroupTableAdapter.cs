/*
 * Reads and writes adorn-group rows in SQLite, using the base TableAdapter's command builders and
 * the DBCommon executor stored in dbCmd. The constructor must set dbCmd before any other call.
 * Saving is an upsert: an update keyed on the group id runs first, and an insert runs only when no
 * row matched. One reader returns all groups, sorted, without their version. The other returns a
 * single group with its version. Errors are swallowed: the writer reports false and the readers
 * report null.
 */
using System;
using System.Collections.Generic;
using DataManager.Bean;
using static Data.AVA;
using System.Data.SQLite;
namespace DataManager
{
	public class AdornGroupTableAdapter : TableAdapter<AdornGroupDataTable>
	{
		public AdornGroupTableAdapter(DBCommon db)
		{
			this.dbCmd = db;
		}
		/// <summary>
		/// Returns true if the update changed at least one row, or if the insert did not return -1.
		/// Any exception gives false. For example, an existing id updates one row, giving a count
		/// of 1, so the result is true and no insert runs.
		/// </summary>
		public bool InsertAdornGroupInfo(AdornGroupInfo mAdornGroupInfo)
		{
			bool result = false;
			try
			{
				TableAdapter<AdornGroupDataTable>.ContentValues mContentValues = new TableAdapter<AdornGroupDataTable>.ContentValues();
				mContentValues.put(DatabaseConstants.ADORN_GROUP_ID, mAdornGroupInfo.id);
				mContentValues.put(DatabaseConstants.ADORN_GROUP_NAME, mAdornGroupInfo.name);
				mContentValues.put(DatabaseConstants.ADORN_GROUP_PREVIEW_PATH, mAdornGroupInfo.previewPath);
				mContentValues.put(DatabaseConstants.ADORN_GROUP_SORT_ORDER, mAdornGroupInfo.sortOrder);
				mContentValues.put(DatabaseConstants.ADORN_GROUP_VERSION, mAdornGroupInfo.version);
				string whereClause = DatabaseConstants.ADORN_GROUP_ID + " = ?";
				string[] whereArgs = new string[]
				{
					mAdornGroupInfo.id
				};
				// Updating first overwrites an existing id in place, so it is not inserted twice.
				// A count of 0 means the id is absent, and only then is the same set of values
				// inserted.
				if (this.dbCmd.ExecuteNonQuery(base.GetUpdateCommand(DatabaseConstants.TABLE_ADORN_GROUP, mContentValues, whereClause, whereArgs)) == 0)
				{
					if (-1 != this.dbCmd.ExecuteNonQuery(base.GetInsertCommand(mContentValues)))
					{
						result = true;
					}
				}
				else
				{
					result = true;
				}
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Only a SQLiteException is caught, and it yields null rather than an empty list. The
		/// version column is not selected, so every returned item has a null version.
		/// </summary>
		public List<AdornGroupInfo> GetAdornGroupList()
		{
			SQLiteCommand cmd = null;
			List<AdornGroupInfo> list = new List<AdornGroupInfo>();
			AdornGroupInfo info = null;
			AdornGroupDataTable dt = null;
			try
			{
				string[] columns = new string[]
				{
					DatabaseConstants.ADORN_GROUP_ID,
					DatabaseConstants.ADORN_GROUP_NAME,
					DatabaseConstants.ADORN_GROUP_PREVIEW_PATH,
					DatabaseConstants.ADORN_GROUP_SORT_ORDER
				};
				// Highest sortOrder comes first. Groups with equal sortOrder are ordered by name
				// ascending.
				string orderBy = DatabaseConstants.ADORN_GROUP_SORT_ORDER + " desc, " + DatabaseConstants.ADORN_GROUP_NAME + " asc ";
				cmd = base.GetQueryCommand(DatabaseConstants.TABLE_ADORN_GROUP, columns, null, null, null, null, orderBy);
				dt = base.dbCmd.ExecuteQuery<AdornGroupDataTable>(cmd);
				for (int i = 0; i < dt.Count; i++)
				{
					info = new AdornGroupInfo();
					info.id = dt[i].id;
					info.name = dt[i].name;
					info.previewPath = dt[i].previewPath;
					info.sortOrder = dt[i].sortOrder;
					list.Add(info);
				}
			}
			catch (SQLiteException)
			{
				list = null;
			}
			return list;
		}
		/// <summary>
		/// Returns null when no row matches, when more than one row matches, or when any exception
		/// is thrown.
		/// </summary>
		public AdornGroupInfo GetAdornGroup(string adornGroupId)
		{
			SQLiteCommand cmd = null;
			AdornGroupInfo info = null;
			AdornGroupDataTable dt = null;
			try
			{
				string[] columns = new string[]
				{
					DatabaseConstants.ADORN_GROUP_ID,
					DatabaseConstants.ADORN_GROUP_NAME,
					DatabaseConstants.ADORN_GROUP_PREVIEW_PATH,
					DatabaseConstants.ADORN_GROUP_SORT_ORDER,
					DatabaseConstants.ADORN_GROUP_VERSION
				};
				string whereClause = DatabaseConstants.ADORN_GROUP_ID + " = ?";
				string[] whereArgs = new string[]
				{
					adornGroupId
				};
				cmd = base.GetQueryCommand(DatabaseConstants.TABLE_ADORN_GROUP, columns, whereClause, whereArgs, null, null, null);
				dt = base.dbCmd.ExecuteQuery<AdornGroupDataTable>(cmd);
				if (dt.Count == 1)
				{
					info = new AdornGroupInfo();
					info.id = dt[0].id;
					info.name = dt[0].name;
					info.previewPath = dt[0].previewPath;
					info.sortOrder = dt[0].sortOrder;
					info.version = dt[0].version;
				}
			}
			catch (Exception)
			{
				info = null;
			}
			return info;
		}
	}
}
