/*
 * Maps the T_TRAININGPLAN table to its model for existence checks, insert, update, single and
 * batch delete, single-row and list reads, counts and offset-based paging. It also serves two
 * organization-tree queries. Writes declare each parameter with a MySQL type and size, fill the
 * values by array index and report success when ExecuteSql affects at least one row. GetModel
 * passes the first returned row to DataRowToModel. The tree queries combine the organization rows
 * and employee rows of one organization into a single table whose TYPE column tells the two kinds
 * apart.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model.TRAIN;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TRAIN
{
	/// <summary>
	/// 数据访问类:T_TRAININGPLAN
	/// </summary>
	public class T_TRAININGPLAN:ZalbeNo.IDAL.TRAIN.IT_TRAININGPLAN
	{

        #region GetModel
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// The ID parameter is declared as VarChar(36) and its value is set afterwards.
			// MySqlHelper.Exists turns the count into the returned bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from T_TRAININGPLAN");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool Add(ZalbeNo.Model.TRAIN.T_TRAININGPLAN model)
        {
			// Inserts sixteen columns including ID, so the caller supplies the key. Returns true
			// when at least one row was affected.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into T_TRAININGPLAN(");
			strSql.Append("ID,NAME,SUBJECTCONTENT,ISDISTINGUISHGENDER,TRAININGPERSON,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,ORG_ID,ORG_NAME,SUBJECTCONTENT_NAME,TRAININGPERSON_NAME,LEADTRAINING,LEADTRAINING_NAME)");
			strSql.Append(" values (");
			strSql.Append("@ID,@NAME,@SUBJECTCONTENT,@ISDISTINGUISHGENDER,@TRAININGPERSON,@EXTENDONE,@EXTENDTWO,@EXTENDTHREE,@EXTENDFOUR,@EXTENDFIVE,@ORG_ID,@ORG_NAME,@SUBJECTCONTENT_NAME,@TRAININGPERSON_NAME,@LEADTRAINING,@LEADTRAINING_NAME)");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@SUBJECTCONTENT", MySqlDbType.VarChar,1000),
					new MySqlParameter("@ISDISTINGUISHGENDER", MySqlDbType.VarChar,10),
					new MySqlParameter("@TRAININGPERSON", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTWO", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTHREE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFOUR", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFIVE", MySqlDbType.VarChar,1000),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SUBJECTCONTENT_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@TRAININGPERSON_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LEADTRAINING", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LEADTRAINING_NAME", MySqlDbType.VarChar,1000)};
			// Values are assigned by position, so these indices must stay in step with the order
			// of the parameter array above. Inserting or reordering a parameter shifts every later
			// index. TRAININGPERSON is the only parameter declared without a size.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.SUBJECTCONTENT;
			parameters[3].Value = model.ISDISTINGUISHGENDER;
			parameters[4].Value = model.TRAININGPERSON;
			parameters[5].Value = model.EXTENDONE;
			parameters[6].Value = model.EXTENDTWO;
			parameters[7].Value = model.EXTENDTHREE;
			parameters[8].Value = model.EXTENDFOUR;
			parameters[9].Value = model.EXTENDFIVE;
			parameters[10].Value = model.ORG_ID;
			parameters[11].Value = model.ORG_NAME;
			parameters[12].Value = model.SUBJECTCONTENT_NAME;
			parameters[13].Value = model.TRAININGPERSON_NAME;
			parameters[14].Value = model.LEADTRAINING;
			parameters[15].Value = model.LEADTRAINING_NAME;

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
		/// 更新一条数据
		/// </summary>
        public bool Update(ZalbeNo.Model.TRAIN.T_TRAININGPLAN model)
        {
			// Rewrites every column except ID from the model. Returns false when no row has the
			// given ID.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update T_TRAININGPLAN set ");
			strSql.Append("NAME=@NAME,");
			strSql.Append("SUBJECTCONTENT=@SUBJECTCONTENT,");
			strSql.Append("ISDISTINGUISHGENDER=@ISDISTINGUISHGENDER,");
			strSql.Append("TRAININGPERSON=@TRAININGPERSON,");
			strSql.Append("EXTENDONE=@EXTENDONE,");
			strSql.Append("EXTENDTWO=@EXTENDTWO,");
			strSql.Append("EXTENDTHREE=@EXTENDTHREE,");
			strSql.Append("EXTENDFOUR=@EXTENDFOUR,");
			strSql.Append("EXTENDFIVE=@EXTENDFIVE,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("SUBJECTCONTENT_NAME=@SUBJECTCONTENT_NAME,");
			strSql.Append("TRAININGPERSON_NAME=@TRAININGPERSON_NAME,");
			strSql.Append("LEADTRAINING=@LEADTRAINING,");
			strSql.Append("LEADTRAINING_NAME=@LEADTRAINING_NAME");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@SUBJECTCONTENT", MySqlDbType.VarChar,1000),
					new MySqlParameter("@ISDISTINGUISHGENDER", MySqlDbType.VarChar,10),
					new MySqlParameter("@TRAININGPERSON", MySqlDbType.VarChar),
					new MySqlParameter("@EXTENDONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTWO", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTHREE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFOUR", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFIVE", MySqlDbType.VarChar,1000),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SUBJECTCONTENT_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@TRAININGPERSON_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LEADTRAINING", MySqlDbType.VarChar,1000),
					new MySqlParameter("@LEADTRAINING_NAME", MySqlDbType.VarChar,1000),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
			// Here ID is the last parameter (index 15), so indices 0 to 14 map to the SET columns
			// in order. Each of these indices is one lower than the same field's index in Add.
			parameters[0].Value = model.NAME;
			parameters[1].Value = model.SUBJECTCONTENT;
			parameters[2].Value = model.ISDISTINGUISHGENDER;
			parameters[3].Value = model.TRAININGPERSON;
			parameters[4].Value = model.EXTENDONE;
			parameters[5].Value = model.EXTENDTWO;
			parameters[6].Value = model.EXTENDTHREE;
			parameters[7].Value = model.EXTENDFOUR;
			parameters[8].Value = model.EXTENDFIVE;
			parameters[9].Value = model.ORG_ID;
			parameters[10].Value = model.ORG_NAME;
			parameters[11].Value = model.SUBJECTCONTENT_NAME;
			parameters[12].Value = model.TRAININGPERSON_NAME;
			parameters[13].Value = model.LEADTRAINING;
			parameters[14].Value = model.LEADTRAINING_NAME;
			parameters[15].Value = model.ID;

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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string ID)
		{
			
			// Single delete by key; false means no row matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from T_TRAININGPLAN ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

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
		public bool DeleteList(string IDlist )
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from T_TRAININGPLAN ");
			// Same scheme as the other batch delete: entries are split on commas, trimmed of
			// spaces and quotes, and bound as @ID0, @ID1, ..., each typed VarChar(36). For
			// example, "x,y,z" yields ID in (@ID0,@ID1,@ID2). An empty string still produces one
			// empty-valued parameter, and null throws on Split.
			string[] ids = IDlist.Split(',');
			MySqlParameter[] parameters = new MySqlParameter[ids.Length];
			StringBuilder names = new StringBuilder();
			for (int i = 0; i < ids.Length; i++)
			{
				string name = "@ID" + i;
				parameters[i] = new MySqlParameter(name, MySqlDbType.VarChar, 36);
				parameters[i].Value = ids[i].Trim().Trim('\'', '"');
				if (i > 0)
				{
					names.Append(",");
				}
				names.Append(name);
			}
			strSql.Append(" where ID in ("+names + ")  ");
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
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.TRAIN.T_TRAININGPLAN GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Columns are listed explicitly, matching the sixteen columns DataRowToModel reads.
			strSql.Append("select ID,NAME,SUBJECTCONTENT,ISDISTINGUISHGENDER,TRAININGPERSON,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,ORG_ID,ORG_NAME,SUBJECTCONTENT_NAME,TRAININGPERSON_NAME,LEADTRAINING,LEADTRAINING_NAME from T_TRAININGPLAN ");
			strSql.Append(" where ID=@ID ");
			MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;


			ZalbeNo.Model.TRAIN.T_TRAININGPLAN model=new ZalbeNo.Model.TRAIN.T_TRAININGPLAN();
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			// No match returns null. When several rows match, only the first is mapped.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.TRAIN.T_TRAININGPLAN DataRowToModel(DataRow row)
		{
            // A null row returns an empty model rather than null. A NULL column arrives as DBNull,
            // whose ToString() is an empty string, so such fields end up empty. Reading a column
            // absent from the row's table throws, so any query fed here must select all sixteen
            // columns.
            ZalbeNo.Model.TRAIN.T_TRAININGPLAN model = new ZalbeNo.Model.TRAIN.T_TRAININGPLAN();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["NAME"]!=null)
				{
					model.NAME=row["NAME"].ToString();
				}
				if(row["SUBJECTCONTENT"]!=null)
				{
					model.SUBJECTCONTENT=row["SUBJECTCONTENT"].ToString();
				}
				if(row["ISDISTINGUISHGENDER"]!=null)
				{
					model.ISDISTINGUISHGENDER=row["ISDISTINGUISHGENDER"].ToString();
				}
				if(row["TRAININGPERSON"]!=null)
				{
					model.TRAININGPERSON=row["TRAININGPERSON"].ToString();
				}
				if(row["EXTENDONE"]!=null)
				{
					model.EXTENDONE=row["EXTENDONE"].ToString();
				}
				if(row["EXTENDTWO"]!=null)
				{
					model.EXTENDTWO=row["EXTENDTWO"].ToString();
				}
				if(row["EXTENDTHREE"]!=null)
				{
					model.EXTENDTHREE=row["EXTENDTHREE"].ToString();
				}
				if(row["EXTENDFOUR"]!=null)
				{
					model.EXTENDFOUR=row["EXTENDFOUR"].ToString();
				}
				if(row["EXTENDFIVE"]!=null)
				{
					model.EXTENDFIVE=row["EXTENDFIVE"].ToString();
				}
				if(row["ORG_ID"]!=null)
				{
					model.ORG_ID=row["ORG_ID"].ToString();
				}
				if(row["ORG_NAME"]!=null)
				{
					model.ORG_NAME=row["ORG_NAME"].ToString();
				}
				if(row["SUBJECTCONTENT_NAME"]!=null)
				{
					model.SUBJECTCONTENT_NAME=row["SUBJECTCONTENT_NAME"].ToString();
				}
				if(row["TRAININGPERSON_NAME"]!=null)
				{
					model.TRAININGPERSON_NAME=row["TRAININGPERSON_NAME"].ToString();
				}
				if(row["LEADTRAINING"]!=null)
				{
					model.LEADTRAINING=row["LEADTRAINING"].ToString();
				}
				if(row["LEADTRAINING_NAME"]!=null)
				{
					model.LEADTRAINING_NAME=row["LEADTRAINING_NAME"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Unlike the list method of T_TRAININGLIVE, this returns a DataSet and applies no
			// paging. strWhere is appended verbatim: an empty value selects all rows, and null
			// throws on Trim.
			strSql.Append("select ID,NAME,SUBJECTCONTENT,ISDISTINGUISHGENDER,TRAININGPERSON,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,ORG_ID,ORG_NAME, SUBJECTCONTENT_NAME, TRAININGPERSON_NAME,LEADTRAINING,LEADTRAINING_NAME ");
			strSql.Append(" FROM T_TRAININGPLAN ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Blank strWhere counts all rows, and a null scalar becomes 0.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) FROM T_TRAININGPLAN ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = MySqlHelper.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            // startIndex and endIndex are treated as a zero-based range whose end is excluded, and
            // are turned into MySQL's LIMIT offset, count. For startIndex 10 and endIndex 30 the
            // query ends with LIMIT 10 , 20.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT *  from T_TRAININGPLAN  ");
            // Both strWhere and orderby are appended as raw SQL after WHERE and ORDER BY, and a
            // null value for either throws on Trim.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by  " + orderby);
            }
            // A negative start is clamped to 0 before the count is computed, so startIndex -5 with
            // endIndex 20 gives LIMIT 0 , 20.
            startIndex = startIndex < 0 ? 0 : startIndex;

            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }
        #endregion



        #region 组织结构树

        /// <summary>
        /// 获取组织结构树菜单
        /// </summary>
        /// <returns></returns>
        public  DataTable getOrgTree(string orgId)
        {
           // The first branch returns the organization itself and its direct children as TYPE
           // 'org', with org_no as sort and empty sex and age. The second returns that
           // organization's employees as TYPE 'emp', skipping rows without users_uid, deleted rows
           // and admins. An employee's PID is dept_id, or ORG_ID when dept_id is NULL or blank.
           // sex maps the two literal gender values to '0' and '1' and anything else to '0'. age
           // is the current year minus the first four characters of birthday.
           string sql=@"select o.org_id ID,o.org_name NAME , o.pid PID, 'org' TYPE,o.org_no sort ,'' sex ,'' age from fire_org o  where  (o.pid = @orgId or o.org_id = @orgId )union select e.users_uid ID,e.emp_name name,IF(ISNULL(e.dept_id) = 1 OR IFNULL(LENGTH(trim(e.dept_id)),0) = 0, e.ORG_ID, e.dept_id) as PID ,'emp' TYPE,e.is_leader sort , case e.emp_sex when '男' then '0' when '女' then '1' else '0'end sex  ,date_format(now(), '%Y')-SUBSTR(e.birthday, 1, 4) age from tbl_sys_emp e where e.org_id = @orgId and e.users_uid is not null and is_del != '1' and is_admin='0' order by sort desc";
           // The single @orgId parameter fills every placeholder in both branches.
           MySqlParameter[] parameters = {
                   new MySqlParameter("@orgId", orgId)};

           // UNION drops duplicate rows. ORDER BY sort DESC applies to the combined result,
           // ordering organizations' org_no values and employees' is_leader values together.
           return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 获取组织结构：含有成绩的员工
        /// </summary>
        /// <returns></returns>
        public DataTable getOrgTreeOnlyHaveScore(string orgId)
        {
            // Same shape as getOrgTree, but the employee branch keeps only employees who have at
            // least one t_trainingscore row for this organization. The derived table lists each
            // scoring USERS_UID once, and the left join followed by tts.scoreuid is not null acts
            // as a filter. Organization rows are returned whether or not anyone has scores.
            string sql=@" select o.org_id ID,o.org_name NAME , o.pid PID, 'org' TYPE,o.org_no sort ,'' sex ,'' age from fire_org o  where  (o.pid = @orgId or o.org_id = @orgId ) union select e.users_uid ID,e.emp_name name,IF(ISNULL(e.dept_id) = 1 OR IFNULL(LENGTH(trim(e.dept_id)),0) = 0, e.ORG_ID, e.dept_id) as PID ,'emp' TYPE,e.is_leader sort , case e.emp_sex when '男' then '0' when '女' then '1' else '0'end sex  ,date_format(now(), '%Y')-SUBSTR(e.birthday, 1, 4) age from 	tbl_sys_emp e 
	left join(select USERS_UID as scoreuid from t_trainingscore ts  where ORG_ID = @orgId GROUP BY ts.USERS_UID ) tts
	ON e.USERS_UID = tts.scoreuid WHERE e.org_id = @orgId AND e.users_uid IS NOT NULL AND e.is_del != '1'
	AND e.is_admin = '0' AND tts.scoreuid is not null ORDER BY sort DESC";
            MySqlParameter[] parameters = {
                    new MySqlParameter("@orgId", orgId)};

            // Only the first table of the query result is returned.
            return MySqlHelper.Query(sql, parameters).Tables[0];
        }

        #endregion 组织结构树



    }
}
