/*
 * Stores and loads rows of TBL_SYS_GROUPUSERS through MySqlHelper, copying columns into a
 * TBL_SYS_GROUPUSERS_Model. A lookup by ID runs a parameterized select and maps the first row with
 * DataRowToModel. Inserts and updates succeed when the database reports at least one affected row.
 * The bulk delete builds an IN list with one parameter per ID. No field or other state is shared
 * between the methods.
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
	/// 数据访问类:SysGroupUsersDAL
	/// </summary>
	public class SysGroupUsersDAL:SysGroupUsersIDAL
	{
		public SysGroupUsersDAL()
		{}

		/// <summary>
		/// 对象转实体
		/// </summary>
		private void DataRowToModel(TBL_SYS_GROUPUSERS_Model model,DataRow dr)
		{
			// Each column is copied only when it is not DBNull, so null columns leave the model's
			// existing property values in place; every value is stored as its string form.
			if(!System.DBNull.Value.Equals(dr["ID"]))model.ID=dr["ID"].ToString();
			if(!System.DBNull.Value.Equals(dr["GROUP_ID"]))model.GROUP_ID=dr["GROUP_ID"].ToString();
			if(!System.DBNull.Value.Equals(dr["USERS_INFO"]))model.USERS_INFO=dr["USERS_INFO"].ToString();
			if(!System.DBNull.Value.Equals(dr["USERS_ON"]))model.USERS_ON=dr["USERS_ON"].ToString();
		}


		/// <summary>
		/// 根据ID查询
		/// </summary>
		/// <param name="ID">ID</param>
		/// <returns>实体</returns>
		public TBL_SYS_GROUPUSERS_Model GetModelByID(string ID)
		{
			TBL_SYS_GROUPUSERS_Model model=null;
			// All columns are selected because DataRowToModel reads ID, GROUP_ID, USERS_INFO and
			// USERS_ON by name.
			string str="select * from TBL_SYS_GROUPUSERS where ID=@ID";
			MySqlParameter[] parameters = {
				new MySqlParameter("@ID", MySqlDbType.VarChar,36)
			};
			parameters[0].Value=ID;
			DataTable dt=MySqlHelper.QueryTable(str,parameters);
			// Extra matching rows are ignored; zero rows yields null.
			if(dt.Rows.Count>0)
			{
				model=new TBL_SYS_GROUPUSERS_Model();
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
		public bool Add(TBL_SYS_GROUPUSERS_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into TBL_SYS_GROUPUSERS (");
			// ID is omitted, so its value is whatever the table supplies; USERS_ON is declared as
			// VarChar of length 1.
			strSql.Append("GROUP_ID,USERS_INFO,USERS_ON)");
			strSql.Append("values");
			strSql.Append("(@GROUP_ID,@USERS_INFO,@USERS_ON)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@GROUP_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@USERS_INFO", MySqlDbType.VarChar,50),
					new MySqlParameter("@USERS_ON", MySqlDbType.VarChar,1)};
			parameters[0].Value = model.GROUP_ID;
			parameters[1].Value = model.USERS_INFO;
			parameters[2].Value = model.USERS_ON;

			// Success means at least one affected row; exceptions from ExecuteSql propagate to the
			// caller.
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
			// IDs are split on quote-comma-quote, for example "x','y" gives ["x","y"]; a null
			// IDList is treated as one empty ID.
			string[] ids=(IDList ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
			string[] names=new string[ids.Length];
			MySqlParameter[] parameters=new MySqlParameter[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				// Numbered names keep the parameters distinct: three IDs give in(@ID0,@ID1,@ID2).
				names[i]="@ID"+i;
				parameters[i]=new MySqlParameter(names[i], ids[i]);
			}
			string str="delete from TBL_SYS_GROUPUSERS where ID in("+string.Join(",",names)+")";
			// True only means ExecuteSql did not throw; the number of rows removed is not checked,
			// and a caught exception gives false.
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
		public bool Edit(TBL_SYS_GROUPUSERS_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update TBL_SYS_GROUPUSERS set ");
			strSql.Append("GROUP_ID=@GROUP_ID,");
			strSql.Append("USERS_INFO=@USERS_INFO,");
			strSql.Append("USERS_ON=@USERS_ON ");
			strSql.Append(" where ID=@ID" );
			// Parameter types are inferred from the model values here; when ID matches no row the
			// update affects nothing and the method returns false.
			MySqlParameter[] parameters = {
					new MySqlParameter("@GROUP_ID", model.GROUP_ID),
					new MySqlParameter("@USERS_INFO", model.USERS_INFO),
					new MySqlParameter("@USERS_ON", model.USERS_ON),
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
