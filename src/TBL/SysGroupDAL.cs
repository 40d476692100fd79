/*
 * Reads and writes rows of the TBL_SYS_GROUP table through the shared MySqlHelper and maps each
 * row onto a TBL_SYS_GROUP_Model. GetModelByID fills a new model through DataRowToModel. Add and
 * Edit report success by whether any row was affected. Delete turns a separated ID string into one
 * parameter per ID. Every statement passes its values as parameters, and the class keeps no state
 * between calls.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
	/// <summary>
	/// 数据访问类:SysGroupDAL
	/// </summary>
	public class SysGroupDAL:SysGroupIDAL
	{
		public SysGroupDAL()
		{}

		/// <summary>
		/// 对象转实体
		/// </summary>
		private void DataRowToModel(TBL_SYS_GROUP_Model model,DataRow dr)
		{
			// A DBNull column leaves the matching property at the value the model already had, so
			// a fresh model keeps its defaults for null columns; a column absent from the row
			// makes the DataRow indexer throw ArgumentException.
			if(!System.DBNull.Value.Equals(dr["ID"]))model.ID=dr["ID"].ToString();
			if(!System.DBNull.Value.Equals(dr["ORG_ID"]))model.ORG_ID=dr["ORG_ID"].ToString();
			if(!System.DBNull.Value.Equals(dr["GROUP_NAME"]))model.GROUP_NAME=dr["GROUP_NAME"].ToString();
			if(!System.DBNull.Value.Equals(dr["GROUP_DES"]))model.GROUP_DES=dr["GROUP_DES"].ToString();
		}


		/// <summary>
		/// 根据ID查询
		/// </summary>
		/// <param name="ID">ID</param>
		/// <returns>实体</returns>
		public TBL_SYS_GROUP_Model GetModelByID(string ID)
		{
			TBL_SYS_GROUP_Model model=null;
			// Select * returns every column, which DataRowToModel needs; the ID parameter is typed
			// VarChar with length 36.
			string str="select * from TBL_SYS_GROUP where ID=@ID";
			MySqlParameter[] parameters = {
				new MySqlParameter("@ID", MySqlDbType.VarChar,36)
			};
			parameters[0].Value=ID;
			DataTable dt=MySqlHelper.QueryTable(str,parameters);
			// Only the first matching row is mapped; with no match the caller gets null, not an
			// empty model.
			if(dt.Rows.Count>0)
			{
				model=new TBL_SYS_GROUP_Model();
				DataRowToModel(model,dt.Rows[0]);
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 插入一条数据
		/// </summary>
		/// <param name="model">实体</param>
		/// <returns>true成功/false失败</returns>
		public bool Add(TBL_SYS_GROUP_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TBL_SYS_GROUP (");
			// ID is not in the column list, so the new row's ID comes from the table's own
			// definition, not from model.ID.
			strSql.Append("ORG_ID,GROUP_NAME,GROUP_DES)");
			strSql.Append("values");
			strSql.Append("(@ORG_ID,@GROUP_NAME,@GROUP_DES)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@GROUP_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@GROUP_DES", MySqlDbType.VarChar,300)};
			parameters[0].Value = model.ORG_ID;
			parameters[1].Value = model.GROUP_NAME;
			parameters[2].Value = model.GROUP_DES;

			// The affected-row count from ExecuteSql decides the result; an exception from it is
			// not caught here and reaches the caller.
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		/// <param name="IDList">主键ID</param>
		/// <returns>true成功/false失败</returns>
		public bool Delete(string IDList )
		{
			// The separator is the three characters quote, comma, quote, so "a','b" becomes
			// ["a","b"]; quotes outside those separators stay in the first and last IDs, and a
			// null list becomes a single empty ID.
			string[] ids=(IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
			string[] names=new string[ids.Length];
			MySqlParameter[] parameters=new MySqlParameter[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				// Each ID gets its own numbered parameter, so two IDs produce in(@ID0,@ID1) and no
				// ID text is placed into the SQL itself.
				names[i]="@ID"+i;
				parameters[i]=new MySqlParameter(names[i], ids[i]);
			}
			string str="delete from TBL_SYS_GROUP where ID in("+string.Join(",",names)+")";
			// The result only says whether ExecuteSql threw: removing zero rows still returns
			// true, and any exception turns into false.
			try
			{
				MySqlHelper.ExecuteSql(str,parameters);
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		/// <param name="model">实体</param>
		/// <returns>true成功/false失败</returns>
		public bool Edit(TBL_SYS_GROUP_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_SYS_GROUP set ");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("GROUP_NAME=@GROUP_NAME,");
			strSql.Append("GROUP_DES=@GROUP_DES ");
			strSql.Append(" where ID=@ID" );
			// Unlike Add, these parameters take their types from the values; a model.ID that
			// matches no row gives zero affected rows and so false.
			MySqlParameter[] parameters = {
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@GROUP_NAME", model.GROUP_NAME),
					new MySqlParameter("@GROUP_DES", model.GROUP_DES),
					new MySqlParameter("@ID", model.ID)};

			int rows=MySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

	}
}
