/*
 * Reads and writes rows of the T_TRAININGTASK table in MySQL through the shared MySqlHelper,
 * mapping them to and from the ZalbeNo.Model.TRAIN.T_TRAININGTASK model. Single-row operations
 * (Exists, Add, Update, Delete, GetModel) bind the ID and the column values as named parameters.
 * The list, count, paging and first-row queries instead paste caller-supplied condition and
 * ordering text straight into the statement. GetModel hands the row it reads to DataRowToModel, so
 * the columns GetModel selects and the columns DataRowToModel reads have to stay in step.
 * getUpdateTaskSql builds an update without running it and returns the statement and parameters
 * for the caller to execute. The class holds no state, so each call builds its own command text
 * and parameter array.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Common;
using ZalbeNo.Common;
using ZalbeNo.IDAL.TRAIN;
using MySql.Data;

namespace ZalbeNo.OracleDAL.TRAIN
{
	/// <summary>
	/// 数据访问类:T_TRAININGTASK
	/// </summary>
	public class T_TRAININGTASK:IT_TRAININGTASK
	{
		public T_TRAININGTASK()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ID)
		{
			// Counts rows whose ID equals the argument, bound as a VarChar(36) parameter, and
			// returns the helper's yes/no answer about that count unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from T_TRAININGTASK");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			return MySqlHelper.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		///增加一条数据
		/// </summary>
		public bool Add(ZalbeNo.Model.TRAIN.T_TRAININGTASK model)
		{
			StringBuilder strSql=new StringBuilder();
			// The column list, the placeholder list and the parameter array below all follow the
			// same order because values are later assigned by array index, so adding a column
			// means editing all three plus the assignments.
			strSql.Append("insert into T_TRAININGTASK(");
			strSql.Append("ID,PLANID,NAME,SUBJECTCONTENT,ISDISTINGUISHGENDER,TRAININGPERSON,TRAINIGDATE,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,LEADTRAINING,ORG_ID,ORG_NAME,SUBJECTCONTENT_NAME,TRAININGPERSON_NAME,LEADTRAINING_NAME,STATE,FILES)");
			strSql.Append(" values (");
			strSql.Append("@ID,@PLANID,@NAME,@SUBJECTCONTENT,@ISDISTINGUISHGENDER,@TRAININGPERSON,@TRAINIGDATE,@EXTENDONE,@EXTENDTWO,@EXTENDTHREE,@EXTENDFOUR,@EXTENDFIVE,@LEADTRAINING,@ORG_ID,@ORG_NAME,@SUBJECTCONTENT_NAME,@TRAININGPERSON_NAME,@LEADTRAINING_NAME,@STATE,@FILES)");
			// TRAININGPERSON and TRAINIGDATE are the only parameters created without a length;
			// every other one carries the size shown, e.g. STATE is VarChar(1) and ORG_NAME
			// VarChar(50).
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@PLANID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@SUBJECTCONTENT", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@ISDISTINGUISHGENDER", MySql.Data.MySqlClient.MySqlDbType.VarChar,10),
					new MySql.Data.MySqlClient.MySqlParameter("@TRAININGPERSON", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@TRAINIGDATE", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDONE", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDTWO", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDTHREE", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDFOUR", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDFIVE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@LEADTRAINING", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@SUBJECTCONTENT_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@TRAININGPERSON_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@LEADTRAINING_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySql.Data.MySqlClient.MySqlParameter("@FILES", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000)
			};
			// Index i here must match the i-th parameter declared above: index 0 is ID and index
			// 19 is FILES.
			parameters[0].Value = model.ID;
			parameters[1].Value = model.PLANID;
			parameters[2].Value = model.NAME;
			parameters[3].Value = model.SUBJECTCONTENT;
			parameters[4].Value = model.ISDISTINGUISHGENDER;
			parameters[5].Value = model.TRAININGPERSON;
			parameters[6].Value = model.TRAINIGDATE;
			parameters[7].Value = model.EXTENDONE;
			parameters[8].Value = model.EXTENDTWO;
			parameters[9].Value = model.EXTENDTHREE;
			parameters[10].Value = model.EXTENDFOUR;
			parameters[11].Value = model.EXTENDFIVE;
			parameters[12].Value = model.LEADTRAINING;
			parameters[13].Value = model.ORG_ID;
			parameters[14].Value = model.ORG_NAME;
			parameters[15].Value = model.SUBJECTCONTENT_NAME;
			parameters[16].Value = model.TRAININGPERSON_NAME;
			parameters[17].Value = model.LEADTRAINING_NAME;
			parameters[18].Value = model.STATE;
			parameters[19].Value = model.FILES;

			// Success means the helper reported at least one affected row; an insert that affects
			// none returns false rather than throwing.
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
		public bool Update(ZalbeNo.Model.TRAIN.T_TRAININGTASK model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except ID is overwritten from the model, so a caller changing one field
			// must first load the full record (for example through GetModel), or the other columns
			// take whatever the model happens to hold.
			strSql.Append("update T_TRAININGTASK set ");
			strSql.Append("PLANID=@PLANID,");
			strSql.Append("NAME=@NAME,");
			strSql.Append("SUBJECTCONTENT=@SUBJECTCONTENT,");
			strSql.Append("ISDISTINGUISHGENDER=@ISDISTINGUISHGENDER,");
			strSql.Append("TRAININGPERSON=@TRAININGPERSON,");
			strSql.Append("TRAINIGDATE=@TRAINIGDATE,");
			strSql.Append("EXTENDONE=@EXTENDONE,");
			strSql.Append("EXTENDTWO=@EXTENDTWO,");
			strSql.Append("EXTENDTHREE=@EXTENDTHREE,");
			strSql.Append("EXTENDFOUR=@EXTENDFOUR,");
			strSql.Append("EXTENDFIVE=@EXTENDFIVE,");
			strSql.Append("LEADTRAINING=@LEADTRAINING,");
			strSql.Append("ORG_ID=@ORG_ID,");
			strSql.Append("ORG_NAME=@ORG_NAME,");
			strSql.Append("SUBJECTCONTENT_NAME=@SUBJECTCONTENT_NAME,");
			strSql.Append("TRAININGPERSON_NAME=@TRAININGPERSON_NAME,");
			strSql.Append("LEADTRAINING_NAME=@LEADTRAINING_NAME,");
			strSql.Append("STATE=@STATE,");
			strSql.Append("FILES=@FILES");
			strSql.Append(" where ID=@ID ");
			// Unlike Add, @ID is declared last here, so every index shifts by one: PLANID is 0 and
			// ID is 19.
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@PLANID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@SUBJECTCONTENT", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@ISDISTINGUISHGENDER", MySql.Data.MySqlClient.MySqlDbType.VarChar,10),
					new MySql.Data.MySqlClient.MySqlParameter("@TRAININGPERSON", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@TRAINIGDATE", MySql.Data.MySqlClient.MySqlDbType.VarChar),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDONE", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDTWO", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDTHREE", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDFOUR", MySql.Data.MySqlClient.MySqlDbType.VarChar,100),
					new MySql.Data.MySqlClient.MySqlParameter("@EXTENDFIVE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@LEADTRAINING", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36),
					new MySql.Data.MySqlClient.MySqlParameter("@ORG_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,50),
					new MySql.Data.MySqlClient.MySqlParameter("@SUBJECTCONTENT_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@TRAININGPERSON_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@LEADTRAINING_NAME", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySql.Data.MySqlClient.MySqlParameter("@FILES", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};
			parameters[0].Value = model.PLANID;
			parameters[1].Value = model.NAME;
			parameters[2].Value = model.SUBJECTCONTENT;
			parameters[3].Value = model.ISDISTINGUISHGENDER;
			parameters[4].Value = model.TRAININGPERSON;
			parameters[5].Value = model.TRAINIGDATE;
			parameters[6].Value = model.EXTENDONE;
			parameters[7].Value = model.EXTENDTWO;
			parameters[8].Value = model.EXTENDTHREE;
			parameters[9].Value = model.EXTENDFOUR;
			parameters[10].Value = model.EXTENDFIVE;
			parameters[11].Value = model.LEADTRAINING;
			parameters[12].Value = model.ORG_ID;
			parameters[13].Value = model.ORG_NAME;
			parameters[14].Value = model.SUBJECTCONTENT_NAME;
			parameters[15].Value = model.TRAININGPERSON_NAME;
			parameters[16].Value = model.LEADTRAINING_NAME;
			parameters[17].Value = model.STATE;
			parameters[18].Value = model.FILES;
			parameters[19].Value = model.ID;

			// Returns false when no row has the given ID, because then no row is affected.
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
			
			// Removes the row with this ID; false means nothing matched.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from T_TRAININGTASK ");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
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
			strSql.Append("delete from T_TRAININGTASK ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters;
			// BuildInClause turns IDlist into the placeholder text inside IN (...) and fills
			// parameters through its out argument, so this exact SQL must be run with that same
			// array; the result is true if any listed row was deleted.
			strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
			int rows=MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
		public ZalbeNo.Model.TRAIN.T_TRAININGTASK GetModel(string ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The select list names exactly the twenty columns that DataRowToModel reads; dropping
			// one here makes DataRowToModel's lookup of that column throw.
			strSql.Append("select ID,PLANID,NAME,SUBJECTCONTENT,ISDISTINGUISHGENDER,TRAININGPERSON,TRAINIGDATE,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,LEADTRAINING,ORG_ID,ORG_NAME,SUBJECTCONTENT_NAME,TRAININGPERSON_NAME,LEADTRAINING_NAME,STATE ,FILES from T_TRAININGTASK ");
			strSql.Append(" where ID=@ID ");
			MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
			parameters[0].Value = ID;

			ZalbeNo.Model.TRAIN.T_TRAININGTASK model=new ZalbeNo.Model.TRAIN.T_TRAININGTASK();
			// Only the first returned row is mapped; with no match the method returns null, so
			// callers need a null check.
			DataSet ds=MySqlHelper.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}

        public DataSet NewGetModel(string ID)
        {
            // Returns the raw DataSet for the ID with every table column (select *), instead of a
            // mapped model; its first table is empty when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from T_TRAININGTASK ");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            return  MySqlHelper.Query(strSql.ToString(), parameters);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZalbeNo.Model.TRAIN.T_TRAININGTASK DataRowToModel(DataRow row)
		{
			// A null row yields a model with no properties set rather than null. Each column is
			// read by name, so the row must contain all twenty columns or the DataRow indexer
			// throws. The != null tests guard only against a null reference: a database NULL
			// arrives as DBNull, whose ToString gives an empty string, so such properties become
			// "".
			ZalbeNo.Model.TRAIN.T_TRAININGTASK model=new ZalbeNo.Model.TRAIN.T_TRAININGTASK();
			if (row != null)
			{
				if(row["ID"]!=null)
				{
					model.ID=row["ID"].ToString();
				}
				if(row["PLANID"]!=null)
				{
					model.PLANID=row["PLANID"].ToString();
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
				// TRAINIGDATE alone also skips empty text, so a NULL or blank date leaves the
				// model's own default in place instead of an empty string.
				if(row["TRAINIGDATE"]!=null && row["TRAINIGDATE"].ToString()!="")
				{
					model.TRAINIGDATE=row["TRAINIGDATE"].ToString();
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
				if(row["LEADTRAINING"]!=null)
				{
					model.LEADTRAINING=row["LEADTRAINING"].ToString();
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
				if(row["LEADTRAINING_NAME"]!=null)
				{
					model.LEADTRAINING_NAME=row["LEADTRAINING_NAME"].ToString();
				}
				if(row["STATE"]!=null)
				{
					model.STATE=row["STATE"].ToString();
				}
				if(row["FILES"]!=null)
				{
					model.FILES=row["FILES"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is appended after " where " as-is, without parameters, so it must be
			// complete condition text such as PLANID='x'. An empty or whitespace-only string lists
			// the whole table, and a null one throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,PLANID,NAME,SUBJECTCONTENT,ISDISTINGUISHGENDER,TRAININGPERSON,TRAINIGDATE,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,LEADTRAINING,ORG_ID,ORG_NAME,SUBJECTCONTENT_NAME,TRAININGPERSON_NAME,LEADTRAINING_NAME,STATE,FILES ");
			strSql.Append(" FROM T_TRAININGTASK ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The statement is run with no parameter array, since any values are already part of
			// strWhere.
			return MySqlHelper.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			// Applies the same where rules as GetList, so the two can be paired to show a filtered
			// list and its total.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM T_TRAININGTASK ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object obj = MySqlHelper.GetSingle(strSql.ToString());
			// A null scalar is reported as 0; otherwise the count, which MySQL returns as a 64-bit
			// value, is narrowed with Convert.ToInt32.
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
        /// Returns every column (select *) for one page. strWhere and orderby are pasted in as
        /// text; orderby may be null or empty to skip ordering, but strWhere must not be null
        /// because it is trimmed first.
        /// </summary>
        public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * from T_TRAININGTASK ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby))
            {
                strSql.Append(" order by  " + orderby);
            }

            // Negative starts are clamped to 0. LIMIT takes an offset and a row count, so endIndex
            // acts as exclusive: startIndex 10 and endIndex 30 give LIMIT 10 , 20, which returns
            // rows 11 to 30; startIndex -5 and endIndex 10 give LIMIT 0 , 10.
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 更新培训计划工作的附件路径
        /// </summary>
        /// <param name="taskid"></param>
        /// <param name="filesurl"></param>
        /// <returns></returns>
        public ZalbeNo.Model.OA.CommonSql getUpdateTaskSql(string taskid, string filesurl)
        {
            #region update 工作
            // Nothing is executed here. For the row whose ID is taskid, the statement sets FILES
            // to filesurl and STATE to a fixed value, and it is packed with its parameters into a
            // CommonSql for the caller to run.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_TRAININGTASK set ");
            strSql.Append("FILES=@FILES,");
            strSql.Append("STATE=@STATE");
            strSql.Append(" where ID=@ID ");
            MySql.Data.MySqlClient.MySqlParameter[] parameters = {
					new MySql.Data.MySqlClient.MySqlParameter("@FILES", MySql.Data.MySqlClient.MySqlDbType.VarChar,1000),
					new MySql.Data.MySqlClient.MySqlParameter("@STATE", MySql.Data.MySqlClient.MySqlDbType.VarChar,1),
					new MySql.Data.MySqlClient.MySqlParameter("@ID", MySql.Data.MySqlClient.MySqlDbType.VarChar,36)};
            parameters[0].Value = filesurl;
            // The value assigned is the char '2', not a string, and it fills the one-character
            // STATE parameter.
            parameters[1].Value = '2';
            parameters[2].Value = taskid;
            ZalbeNo.Model.OA.CommonSql csql = new Model.OA.CommonSql();

            // sql and param must travel together, because the placeholders in the text are
            // resolved only against this parameter array.
            csql.sql = strSql.ToString();
            csql.param = parameters;
            #endregion
            return csql;
        }

        public DataSet GetListFirst( string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns at most one full row: among rows matching strWhere, the first when sorted by
            // TRAINIGDATE descending. The where keyword is always written, so strWhere must hold a
            // real condition; its text is pasted in without parameters.
            strSql.Append(" select * from T_TRAININGTASK  where " + strWhere + "  order by  TRAINIGDATE desc");
            strSql.Append("  limit 0,1");
            return MySqlHelper.Query(strSql.ToString());
        }
		#endregion  BasicMethod
	}
}
