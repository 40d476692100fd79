/*
 * Reads and writes training score rows in the T_TRAININGSCORE table of a MySQL database, turning
 * each public call into a SQL string with MySqlParameter values and handing it to MySqlHelper.
 * Single-row methods (Add, Update, Delete, GetModel) work by ID, and GetModel and GetModelByImp
 * both map their result row through DataRowToModel. The reporting methods join t_subject, fire_org
 * and tbl_sys_emp to rank people, pick best scores, build monthly trends and count pass rates.
 * Many of them take a caller-written filter that is appended as SQL text after "where", while the
 * get…Sql methods only build a CommonSql statement for the caller to run later.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL.TRAIN;
using ZalbeNo.Model.OA;
using ZalbeNo.Model.TRAIN;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Text;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TRAIN
{
    /// <summary>
    /// 数据访问类:T_TRAININGSCORE
    /// </summary>
    public class T_TRAININGSCORE : IT_TRAININGSCORE
    {
        public T_TRAININGSCORE()
		{}
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Only counts rows with the given ID; how the count becomes a bool is left to
            // MySqlHelper.Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from T_TRAININGSCORE");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.TRAIN.T_TRAININGSCORE model)
        {
            // Writes all 21 columns, ID included, so the caller must set model.ID before calling;
            // the result is true when at least one row was inserted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_TRAININGSCORE(");
            strSql.Append("ID,USERS_UID,USERS_NAME,SUBJECTID,SUBJECTNAME,TRAINIGDATE,TASKID,TASKNAME,RESULT,ACHIEVEMENT,REPORTPERSONID,REPORTPERSONNAME,REPORTTIME,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,ORG_ID,ORG_NAME)");
            strSql.Append(" values (");
            strSql.Append("@ID,@USERS_UID,@USERS_NAME,@SUBJECTID,@SUBJECTNAME,@TRAINIGDATE,@TASKID,@TASKNAME,@RESULT,@ACHIEVEMENT,@REPORTPERSONID,@REPORTPERSONNAME,@REPORTTIME,@REMARK,@EXTENDONE,@EXTENDTWO,@EXTENDTHREE,@EXTENDFOUR,@EXTENDFIVE,@ORG_ID,@ORG_NAME)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@SUBJECTID", model.SUBJECTID),
					new MySqlParameter("@SUBJECTNAME", model.SUBJECTNAME),
					new MySqlParameter("@TRAINIGDATE", model.TRAINIGDATE),
					new MySqlParameter("@TASKID", model.TASKID),
					new MySqlParameter("@TASKNAME", model.TASKNAME),
					new MySqlParameter("@RESULT", model.RESULT),
					new MySqlParameter("@ACHIEVEMENT", model.ACHIEVEMENT),
					new MySqlParameter("@REPORTPERSONID", model.REPORTPERSONID),
					new MySqlParameter("@REPORTPERSONNAME", model.REPORTPERSONNAME),
					new MySqlParameter("@REPORTTIME", model.REPORTTIME),
					new MySqlParameter("@REMARK", model.REMARK),
					new MySqlParameter("@EXTENDONE", model.EXTENDONE),
					new MySqlParameter("@EXTENDTWO", model.EXTENDTWO),
					new MySqlParameter("@EXTENDTHREE", model.EXTENDTHREE),
					new MySqlParameter("@EXTENDFOUR", model.EXTENDFOUR),
					new MySqlParameter("@EXTENDFIVE", model.EXTENDFIVE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME)};

            // ExecuteSql returns the number of affected rows, and any value above zero counts as
            // success.
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
        public bool Update(ZalbeNo.Model.TRAIN.T_TRAININGSCORE model)
        {
            // Overwrites every column except ID with the model's values, so a property left unset
            // on the model is written to the row as well.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_TRAININGSCORE set ");
            strSql.Append("USERS_UID=@USERS_UID,");
            strSql.Append("USERS_NAME=@USERS_NAME,");
            strSql.Append("SUBJECTID=@SUBJECTID,");
            strSql.Append("SUBJECTNAME=@SUBJECTNAME,");
            strSql.Append("TRAINIGDATE=@TRAINIGDATE,");
            strSql.Append("TASKID=@TASKID,");
            strSql.Append("TASKNAME=@TASKNAME,");
            strSql.Append("RESULT=@RESULT,");
            strSql.Append("ACHIEVEMENT=@ACHIEVEMENT,");
            strSql.Append("REPORTPERSONID=@REPORTPERSONID,");
            strSql.Append("REPORTPERSONNAME=@REPORTPERSONNAME,");
            strSql.Append("REPORTTIME=@REPORTTIME,");
            strSql.Append("REMARK=@REMARK,");
            strSql.Append("EXTENDONE=@EXTENDONE,");
            strSql.Append("EXTENDTWO=@EXTENDTWO,");
            strSql.Append("EXTENDTHREE=@EXTENDTHREE,");
            strSql.Append("EXTENDFOUR=@EXTENDFOUR,");
            strSql.Append("EXTENDFIVE=@EXTENDFIVE,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("ORG_NAME=@ORG_NAME");
            strSql.Append(" where ID=@ID ");
            // @ID is last in this array but first in Exists and Delete; MySqlParameter binds by
            // name, so only the names have to match the SQL text.
            MySqlParameter[] parameters = {
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@SUBJECTID", model.SUBJECTID),
					new MySqlParameter("@SUBJECTNAME", model.SUBJECTNAME),
					new MySqlParameter("@TRAINIGDATE", model.TRAINIGDATE),
					new MySqlParameter("@TASKID", model.TASKID),
					new MySqlParameter("@TASKNAME", model.TASKNAME),
					new MySqlParameter("@RESULT", model.RESULT),
					new MySqlParameter("@ACHIEVEMENT", model.ACHIEVEMENT),
					new MySqlParameter("@REPORTPERSONID", model.REPORTPERSONID),
					new MySqlParameter("@REPORTPERSONNAME", model.REPORTPERSONNAME),
					new MySqlParameter("@REPORTTIME", model.REPORTTIME),
					new MySqlParameter("@REMARK", model.REMARK),
					new MySqlParameter("@EXTENDONE", model.EXTENDONE),
					new MySqlParameter("@EXTENDTWO", model.EXTENDTWO),
					new MySqlParameter("@EXTENDTHREE", model.EXTENDTHREE),
					new MySqlParameter("@EXTENDFOUR", model.EXTENDFOUR),
					new MySqlParameter("@EXTENDFIVE", model.EXTENDFIVE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME),
					new MySqlParameter("@ID", model.ID)};

            // Returns false when no row has model.ID, so the caller can tell a missing record from
            // an updated one.
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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

            // Removes at most the rows whose ID equals the argument; false means nothing matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from T_TRAININGSCORE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
        public bool DeleteList(string IDlist)
        {
            // Deletes several rows in one statement; IDlist is not inserted into the SQL directly.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from T_TRAININGSCORE ");
            MySqlParameter[] parameters;
            // BuildInClause returns the text placed inside IN (...) and fills parameters through
            // its out argument, and both go to ExecuteSql together so the placeholders and their
            // values stay in step.
            strSql.Append(" where ID in (" + MySqlHelper.BuildInClause(IDlist, "@ID", out parameters) + ")  ");
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
        public ZalbeNo.Model.TRAIN.T_TRAININGSCORE GetModel(string ID)
        {

            // Selects the same column list that DataRowToModel reads, so a column removed here
            // would make that mapper throw.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,USERS_UID,USERS_NAME,SUBJECTID,SUBJECTNAME,TRAINIGDATE,TASKID,TASKNAME,RESULT,ACHIEVEMENT,REPORTPERSONID,REPORTPERSONNAME,REPORTTIME,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,ORG_ID,ORG_NAME from T_TRAININGSCORE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            ZalbeNo.Model.TRAIN.T_TRAININGSCORE model = new ZalbeNo.Model.TRAIN.T_TRAININGSCORE();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first row is mapped; with no match the method returns null instead of an
            // empty model.
            if (ds.Tables[0].Rows.Count > 0)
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
        public ZalbeNo.Model.TRAIN.T_TRAININGSCORE DataRowToModel(DataRow row)
        {
            // A null row yields a model with every property at its default; otherwise each column
            // is copied over, and the named columns must exist in the row's table or the indexer
            // throws.
            ZalbeNo.Model.TRAIN.T_TRAININGSCORE model = new ZalbeNo.Model.TRAIN.T_TRAININGSCORE();
            if (row != null)
            {
                // A database NULL arrives as DBNull, which is not null, so text columns holding
                // NULL become "" rather than being skipped.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["USERS_UID"] != null)
                {
                    model.USERS_UID = row["USERS_UID"].ToString();
                }
                if (row["USERS_NAME"] != null)
                {
                    model.USERS_NAME = row["USERS_NAME"].ToString();
                }
                if (row["SUBJECTID"] != null)
                {
                    model.SUBJECTID = row["SUBJECTID"].ToString();
                }
                if (row["SUBJECTNAME"] != null)
                {
                    model.SUBJECTNAME = row["SUBJECTNAME"].ToString();
                }
                if (row["TRAINIGDATE"] != null)
                {
                    // TRAINIGDATE is kept as the raw text of the column, while REPORTTIME below is
                    // parsed into a DateTime.
                    model.TRAINIGDATE = row["TRAINIGDATE"].ToString();
                }
                if (row["TASKID"] != null)
                {
                    model.TASKID = row["TASKID"].ToString();
                }
                if (row["TASKNAME"] != null)
                {
                    model.TASKNAME = row["TASKNAME"].ToString();
                }
                if (row["RESULT"] != null)
                {
                    model.RESULT = row["RESULT"].ToString();
                }
                // The extra empty-text test is what skips NULL here: DBNull.ToString() gives "",
                // so decimal.Parse is only reached for real values, for example "87.5" becomes
                // 87.5m.
                if (row["ACHIEVEMENT"] != null && row["ACHIEVEMENT"].ToString() != "")
                {
                    model.ACHIEVEMENT = decimal.Parse(row["ACHIEVEMENT"].ToString());
                }
                if (row["REPORTPERSONID"] != null)
                {
                    model.REPORTPERSONID = row["REPORTPERSONID"].ToString();
                }
                if (row["REPORTPERSONNAME"] != null)
                {
                    model.REPORTPERSONNAME = row["REPORTPERSONNAME"].ToString();
                }
                if (row["REPORTTIME"] != null && row["REPORTTIME"].ToString() != "")
                {
                    // DateTime.Parse uses the current culture, so the text form the driver gives
                    // for the column must be one that culture can read.
                    model.REPORTTIME = DateTime.Parse(row["REPORTTIME"].ToString());
                }
                if (row["REMARK"] != null)
                {
                    model.REMARK = row["REMARK"].ToString();
                }
                if (row["EXTENDONE"] != null)
                {
                    model.EXTENDONE = row["EXTENDONE"].ToString();
                }
                if (row["EXTENDTWO"] != null)
                {
                    model.EXTENDTWO = row["EXTENDTWO"].ToString();
                }
                if (row["EXTENDTHREE"] != null)
                {
                    model.EXTENDTHREE = row["EXTENDTHREE"].ToString();
                }
                if (row["EXTENDFOUR"] != null)
                {
                    model.EXTENDFOUR = row["EXTENDFOUR"].ToString();
                }
                if (row["EXTENDFIVE"] != null)
                {
                    model.EXTENDFIVE = row["EXTENDFIVE"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Wraps the select in a derived table named a; strWhere must not be null because Trim
            // is called on it, and "" returns every row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT *FROM (select ID,USERS_UID,USERS_NAME,SUBJECTID,SUBJECTNAME,TRAINIGDATE,TASKID,TASKNAME,RESULT,ACHIEVEMENT,REPORTPERSONID,REPORTPERSONNAME,REPORTTIME,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,ORG_ID,ORG_NAME ");
            strSql.Append(" FROM T_TRAININGSCORE ");
            if (strWhere.Trim() != "")
            {
                // The filter text is appended unchanged, so it must be valid SQL over the listed
                // column names.
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" ) a ");
            return MySqlHelper.Query(strSql.ToString());
        }


        /// <summary>
        /// 成绩排序
        /// </summary>
        public DataSet GetListSort(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // t1 holds one row per score with two sort keys: for a subject with UNITOFMEASUREMEN
            // '0', RESULTASC is the number from get_TimeStrConvertNumber(RESULT) and RESULTDESC is
            // fixed at 1; for any other unit, RESULTASC is 1 and RESULTDESC is RESULT cast to a
            // signed integer. This lets one ORDER BY handle both kinds of subject.
            strSql.Append("        WITH t1 as (\r\n" +
                    "            SELECT t.USERS_UID                                                                  userId\r\n" +
                    "                 , t.USERS_NAME                                                                 userName\r\n" +
                    "                 , get_TimeStrConvertTimeStr(t.RESULT, s.UNITOFMEASUREMEN)                      result\r\n" +
                    "                 , CASE\r\n" +
                    "                       WHEN s.UNITOFMEASUREMEN = '0' THEN CAST(get_TimeStrConvertNumber(t.RESULT) AS SIGNED)\r\n" +
                    "                       ELSE 1 END                                                               RESULTASC\r\n" +
                    "                 , CASE WHEN s.UNITOFMEASUREMEN != '0' THEN CAST(t.RESULT AS SIGNED) ELSE 1 END RESULTDESC\r\n" +
                    "                 , t.ACHIEVEMENT                                                                score\r\n" +
                    "                 , t.org_id                                                                     orgId\r\n" +
                    "                ,t.TRAINIGDATE TRAINIGDATE,\r\n"+
                    "                s.UNITOFMEASUREMEN,\r\n"+
                    "                s.EXTENDTHREE EXTENDTHREEORGER\r\n" +
                    "            from T_TRAININGSCORE t\r\n" +
                    "                     LEFT JOIN t_subject s ON t.SUBJECTID = s.ID ");
            // The filter is placed inside t1 after the LEFT JOIN, so it may use the aliases t
            // (score) and s (subject).
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // t2 keeps one row per userId. Each GROUP_CONCAT lists a column in best-first order
            // (score descending, then RESULTASC ascending, then RESULTDESC descending), and
            // SUBSTRING_INDEX(..., ',', 1) keeps the text before the first comma. For example,
            // with scores 85 and 90 for one user, the result, score and date of the 90 row are
            // returned together.
            strSql.Append(" ) , t2 as (\r\n" +
                    "                SELECT userId, max(userName) userName, max(orgId) orgId, min(RESULTASC) RESULTASC, max(RESULTDESC) RESULTDESC,MAX( UNITOFMEASUREMEN) projectType,MAX( EXTENDTHREEORGER ) projectOrder\r\n" +
                    "                    , SUBSTRING_INDEX(GROUP_CONCAT(result ORDER BY score+0 DESC, RESULTASC+0 ASC, RESULTDESC+0 DESC), ',', 1) result\r\n" +
                    "                    , SUBSTRING_INDEX(GROUP_CONCAT(score ORDER BY score+0 DESC, RESULTASC+0 ASC, RESULTDESC+0 DESC), ',', 1) score\r\n" +
                    "                    , SUBSTRING_INDEX(GROUP_CONCAT(TRAINIGDATE ORDER BY score+0 DESC, RESULTASC+0 ASC, RESULTDESC+0 DESC), ',', 1) TRAINIGDATE\r\n" +
                    "                from t1 GROUP BY userId )\r\n" +
                    "                SELECT t2.userName USERS_NAME, (select o.org_name from fire_org o where o.org_id = t2.orgId) ORG_NAME,t2.result RESULT,t2.score ACHIEVEMENT, t2.TRAINIGDATE TRAINIGDATE, e.photo ,t2.projectOrder\r\n" +
                    "                from t2 LEFT JOIN tbl_sys_emp e on t2.userId = e.users_uid \r\n" +
                    "                ORDER BY score + 0 desc, \r\n" +
                    "                CASE WHEN projectType = '0' AND projectOrder='ASC'  THEN RESULT END ASC,\r\n" +
                    "                CASE WHEN projectType = '0' AND projectOrder='DESC' THEN RESULT END DESC,\r\n" +
                    "                CASE WHEN projectType != '0' AND projectOrder='ASC' THEN RESULT + 0 END ASC,\r\n" +
                    "                CASE WHEN projectType != '0' AND projectOrder='DESC' THEN RESULT + 0 END DESC,\r\n" +
                    "                RESULTASC + 0 asc, RESULTDESC + 0 DESC ");

            // The outer ORDER BY ranks people by score first, then by RESULT in the direction
            // given by projectOrder (the subject's EXTENDTHREE, 'ASC' or 'DESC'). RESULT is
            // compared as text when projectType is '0' and as a number otherwise, and CASE
            // branches that do not apply yield NULL and do not reorder anything.
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 成绩排序
        /// </summary>
        public DataSet GetListSort(string strWhere,string subjectID)
        {
            // Same ranking as the one-argument overload, except that the tie-break direction is
            // read once from the t_subject row with id subjectID instead of from each score's
            // subject, and projectOrder is not returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("        WITH t1 as (\r\n" +
                    "            SELECT t.USERS_UID                                                                  userId\r\n" +
                    "                 , t.USERS_NAME                                                                 userName\r\n" +
                    "                 , get_TimeStrConvertTimeStr(t.RESULT, s.UNITOFMEASUREMEN)                      result\r\n" +
                    "                 , CASE\r\n" +
                    "                       WHEN s.UNITOFMEASUREMEN = '0' THEN CAST(get_TimeStrConvertNumber(t.RESULT) AS SIGNED)\r\n" +
                    "                       ELSE 1 END                                                               RESULTASC\r\n" +
                    "                 , CASE WHEN s.UNITOFMEASUREMEN != '0' THEN CAST(t.RESULT AS SIGNED) ELSE 1 END RESULTDESC\r\n" +
                    "                 , t.ACHIEVEMENT                                                                score\r\n" +
                    "                 , t.org_id                                                                     orgId\r\n" +
                    "                ,t.TRAINIGDATE TRAINIGDATE,\r\n" +
                    "                s.UNITOFMEASUREMEN\r\n" +
                    "            from T_TRAININGSCORE t\r\n" +
                    "                     LEFT JOIN t_subject s ON t.SUBJECTID = s.ID ");
            // As in the other overload, the filter sits inside t1 and can use the aliases t and s.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" ) , t2 as (\r\n" +
                    "                SELECT userId, max(userName) userName, max(orgId) orgId, min(RESULTASC) RESULTASC, max(RESULTDESC) RESULTDESC,MAX( UNITOFMEASUREMEN) projectType\r\n" +
                    "                    , SUBSTRING_INDEX(GROUP_CONCAT(result ORDER BY score+0 DESC, RESULTASC+0 ASC, RESULTDESC+0 DESC), ',', 1) result\r\n" +
                    "                    , SUBSTRING_INDEX(GROUP_CONCAT(score ORDER BY score+0 DESC, RESULTASC+0 ASC, RESULTDESC+0 DESC), ',', 1) score\r\n" +
                    "                    , SUBSTRING_INDEX(GROUP_CONCAT(TRAINIGDATE ORDER BY score+0 DESC, RESULTASC+0 ASC, RESULTDESC+0 DESC), ',', 1) TRAINIGDATE\r\n" +
                    "                from t1 GROUP BY userId )\r\n" +
                    "                SELECT t2.userName USERS_NAME, (select o.org_name from fire_org o where o.org_id = t2.orgId) ORG_NAME,t2.result RESULT,t2.score ACHIEVEMENT, t2.TRAINIGDATE TRAINIGDATE, e.photo \r\n" +
                    "                from t2 LEFT JOIN tbl_sys_emp e on t2.userId = e.users_uid \r\n" +
                    "                ORDER BY\r\n" +
                    "	score + 0 DESC,\r\n" +
                    "CASE\r\n" +
                    "		WHEN projectType = '0' and (select EXTENDTHREE from t_subject where id=@SUBJECTID) = 'ASC'  THEN\r\n" +
                    "		RESULT \r\n" +
                    "	END ASC,\r\n" +
                    "	CASE\r\n" +
                    "		WHEN projectType = '0' and (select EXTENDTHREE from t_subject where id=@SUBJECTID) = 'DESC'  THEN\r\n" +
                    "		RESULT \r\n" +
                    "	END DESC,\r\n" +
                    "CASE\r\n" +
                    "		WHEN projectType != '0' and (select EXTENDTHREE from t_subject where id=@SUBJECTID) = 'ASC' THEN\r\n" +
                    "		RESULT + 0 \r\n" +
                    "	END ASC,\r\n" +
                    "	CASE\r\n" +
                    "		WHEN projectType != '0' and (select EXTENDTHREE from t_subject where id=@SUBJECTID) = 'DESC' THEN\r\n" +
                    "		RESULT + 0 \r\n" +
                    "	END DESC,\r\n" +
                    "	RESULTASC + 0 ASC,\r\n" +
                    "	RESULTDESC + 0 DESC ");
            // The one @SUBJECTID value feeds all four subqueries in the ORDER BY; if no subject
            // has that id the subqueries give NULL, every CASE yields NULL, and ordering falls
            // through to RESULTASC and RESULTDESC.
            MySqlParameter[] parameters = { new MySqlParameter("@SUBJECTID", subjectID) };

            return MySqlHelper.Query(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Counts rows matching the optional filter; strWhere must not be null, and "" counts
            // the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM T_TRAININGSCORE ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null scalar is reported as 0; any other value goes through Convert.ToInt32.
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
            // Each score row is joined to its employee only where IS_ADMIN is '0', so photo is
            // NULL for other matches and for scores with no employee row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT *  from (select j.*,k.photo from T_TRAININGSCORE j left join TBL_SYS_EMP k on k.IS_ADMIN='0' and j.USERS_UID = k.USERS_UID) T ");
            // strWhere and orderby are applied to the derived table T and must not be null; they
            // may use any T_TRAININGSCORE column or photo.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append(" order by " + orderby);
            }
            // A negative start is clamped to 0, and the row count is endIndex minus startIndex, so
            // endIndex must be at least startIndex. For example, startIndex 20 and endIndex 30
            // give LIMIT 20 , 10, which is rows 21 to 30.
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取培训报告详情（根据培训任务id）
        /// </summary>
        /// <returns></returns>
        public DataTable GetScoreListByTaskID(string TaskId)
        {
            // Returns one row per person in the task, with subject ids, names, achievements,
            // results and remarks as comma-joined lists. GROUP_CONCAT drops NULLs, so IFNULL puts
            // '' or ' ' in their place to keep one entry per score in those lists. Rows are sorted
            // by users_name converted to the gbk character set.
            string strSql = "select users_uid,users_name,GROUP_CONCAT(subjectid) subjectid,GROUP_CONCAT(subjectname) subjectname,GROUP_CONCAT( IFNULL(achievement,'')) achievement ,GROUP_CONCAT(IFNULL(result, ' ')) wmresult ,\r\n" +
                        "                        GROUP_CONCAT( IFNULL(REMARK, ' ')) remark from T_TRAININGSCORE t where taskid = @TASKID group by users_uid,users_name order by convert(users_name using gbk) ";
            MySqlParameter[] parameters = { new MySqlParameter("@TASKID", TaskId) };
            return MySqlHelper.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 获取培训报告详情2（根据培训任务id 科目）
        /// </summary>
        /// <returns></returns>
        public DataTable GetScoreListByTaskID2(string TaskId)
        {
            // Groups the task's scores by subject instead of by person and returns the people,
            // achievements and results as comma-joined lists, with a missing result shown as ' '.
            string strSql = "select GROUP_CONCAT(users_uid) users_uid,GROUP_CONCAT(users_name) users_name,subjectid,subjectname,GROUP_CONCAT(achievement) achievement,GROUP_CONCAT(IFNULL(result, ' ')) wmresult from T_TRAININGSCORE t where taskid = @TASKID group by subjectid, subjectname";
            MySqlParameter[] parameters = { new MySqlParameter("@TASKID", TaskId) };
            return MySqlHelper.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 根据taskId和subjectId查找成绩
        /// </summary>
        /// <param name="TaskId"></param>
        /// <param name="SubjectId"></param>
        /// <returns></returns>
        public DataTable GetScoreListByTaskIDAndSubjectID(string TaskId, string SubjectId)
        {
            // Returns every column of the scores matching both the task id and the subject id, as
            // a DataTable with no mapping to models.
            string strSql = "select t.* from T_TRAININGSCORE t where taskid = @TASKID and subjectid = @SUBJECTID";
            MySqlParameter[] parameters = { new MySqlParameter("@TASKID", TaskId), new MySqlParameter("@SUBJECTID", SubjectId) };
            return MySqlHelper.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 增加成绩表数据操作语句
        /// </summary>
        public CommonSql getInsertScoreSql(ZalbeNo.Model.TRAIN.T_TRAININGSCORE model)
        {
            // Builds the same INSERT as Add but does not run it; the returned CommonSql carries
            // the text and parameters so the caller decides when and together with what it is
            // executed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_TRAININGSCORE(");
            strSql.Append("ID,USERS_UID,USERS_NAME,SUBJECTID,SUBJECTNAME,TRAINIGDATE,TASKID,TASKNAME,RESULT,ACHIEVEMENT,REPORTPERSONID,REPORTPERSONNAME,REPORTTIME,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,ORG_ID,ORG_NAME)");
            strSql.Append(" values (");
            strSql.Append("@ID,@USERS_UID,@USERS_NAME,@SUBJECTID,@SUBJECTNAME,@TRAINIGDATE,@TASKID,@TASKNAME,@RESULT,@ACHIEVEMENT,@REPORTPERSONID,@REPORTPERSONNAME,@REPORTTIME,@REMARK,@EXTENDONE,@EXTENDTWO,@EXTENDTHREE,@EXTENDFOUR,@EXTENDFIVE,@ORG_ID,@ORG_NAME)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID),
					new MySqlParameter("@USERS_UID", model.USERS_UID),
					new MySqlParameter("@USERS_NAME", model.USERS_NAME),
					new MySqlParameter("@SUBJECTID", model.SUBJECTID),
					new MySqlParameter("@SUBJECTNAME", model.SUBJECTNAME),
					new MySqlParameter("@TRAINIGDATE", model.TRAINIGDATE),
					new MySqlParameter("@TASKID", model.TASKID),
					new MySqlParameter("@TASKNAME", model.TASKNAME),
					new MySqlParameter("@RESULT", model.RESULT),
					new MySqlParameter("@ACHIEVEMENT", model.ACHIEVEMENT),
					new MySqlParameter("@REPORTPERSONID", model.REPORTPERSONID),
					new MySqlParameter("@REPORTPERSONNAME", model.REPORTPERSONNAME),
					new MySqlParameter("@REPORTTIME", model.REPORTTIME),
					new MySqlParameter("@REMARK", model.REMARK),
					new MySqlParameter("@EXTENDONE", model.EXTENDONE),
					new MySqlParameter("@EXTENDTWO", model.EXTENDTWO),
					new MySqlParameter("@EXTENDTHREE", model.EXTENDTHREE),
					new MySqlParameter("@EXTENDFOUR", model.EXTENDFOUR),
					new MySqlParameter("@EXTENDFIVE", model.EXTENDFIVE),
					new MySqlParameter("@ORG_ID", model.ORG_ID),
					new MySqlParameter("@ORG_NAME", model.ORG_NAME)};

            CommonSql commonSql = new CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;
            return commonSql;
        }
        /// <summary>
        /// 更改任务状态操作语句
        /// </summary>
        public CommonSql getTashStateChangeSql(string task_id)
        {
            // Builds an UPDATE that sets STATE to the fixed value "2" on the t_trainingtask row
            // whose ID is task_id; it is not run here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update t_trainingtask SET STATE = @STATE ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@STATE", "2"),
					new MySqlParameter("@ID", task_id)};

            CommonSql commonSql = new CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;
            return commonSql;
        }
        /// <summary>
        /// 据培训任务id删除成绩数据操作语句
        /// </summary>
        public CommonSql getDeleteScoreSql(string task_id)
        {
            // Builds a DELETE for every score of one task, not one row, and returns it unrun in a
            // CommonSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from T_TRAININGSCORE ");
            strSql.Append(" where TASKID=@TASKID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@TASKID", task_id)			};

            CommonSql commonSql = new CommonSql();
            commonSql.sql = strSql.ToString();
            commonSql.param = parameters;
            return commonSql;
        }

        /// <summary>
        /// 时间段内科目成绩统计
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable timeScoreSubject(string where)
        {
            // Lists each distinct subject id and name pair among matching scores; where is always
            // preceded by "where", so it must be a non-empty condition.
            string strSql = "select t.subjectid, t.subjectname from T_TRAININGSCORE t where " + where + " group by t.subjectid, t.subjectname";
            return MySqlHelper.QueryTable(strSql);
        }

        /// <summary>
        /// 科目成绩趋势表
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable timeScore(string where)
        {
            // Builds twelve one-column selects joined by union, one per month label. For i = 3 the
            // label is the year of the date three days before now, then "-03"; months below 10 get
            // a leading zero so they match date_format's '%Y-%m'.
            string str = "";
            for (int i=1; i<13;i++)
            {
                if (i>1)
                {
                    str += " union ";
                }
                str += "select '" + DateTime.Now.AddDays(-i).ToString("yyyy") + "-" + (i >= 10 ? i.ToString() : ("0" + i.ToString())) + "' D";
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("with t1 as ("+str+" ");
            // The month list is the left side of the join, so each label appears even without
            // scores; in that case IFNULL makes ACHIEVEMENT 0 and SUBJECTNAME is NULL.
            strSql.Append(" )select t1.d as RIQI,IFNULL(t2.achievement, 0) ACHIEVEMENT ,t2.SUBJECTNAME from t1 left join(");
            strSql.Append(" select  t.SUBJECTNAME, date_format(t.trainigdate, '%Y-%m') as TRAINIGDATE, avg(achievement) ACHIEVEMENT from T_TRAININGSCORE t");
            // Averages are taken per subject name and month, so one month label can appear once
            // for each subject that has scores in it.
            strSql.Append(" where " + where + " group by t.subjectname, date_format(t.trainigdate, '%Y-%m') ");
            strSql.Append(" )t2 on t1.d = t2.trainigdate order by riqi");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 科目成绩考核通过率统计
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetPassRate(string where)
        {
            // Labels each score as '1_' or '0_' followed by the subject's category name, the '1_'
            // form for an achievement at or above 60, then counts rows per label. For example, 75
            // in category X gives "1_X". A NULL achievement fails the test and takes the '0_'
            // form, and a NULL category makes CONCAT return NULL, a group that count(ratenumname)
            // reports as 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ratenumname, count(ratenumname) ratenum from(");
            strSql.Append(" select t.*, j.catoryname, case when t.achievement >= 60 then CONCAT('1','_',j.catoryname) ELSE CONCAT('0','_',j.catoryname) end as ratenumname");
            strSql.Append(" from T_TRAININGSCORE t left join (select s.*, sb.name as catoryname from t_subject s left join t_subjectbcategory sb on s.category_id = sb.id) j on t.subjectid = j.id");
            // The filter is applied to the outer derived table k, so it sees the score columns
            // plus catoryname and ratenumname.
            strSql.Append(" ) k where "+ where + " group by  ratenumname");
            return MySqlHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 时间段内每个科目最佳成绩
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable GetBestScore(string @where)
        {
            // ROW_NUMBER restarts for each subjectname and orders rows by achievement descending,
            // then RESULT descending, then the direction-specific CASE terms. Keeping SORT_ID = 1
            // returns one top row per subject name, and the filter runs inside, before the
            // ranking.
            string strSql = " SELECT SORT_ID, T.subjectname,T.achievement,T.result,T.Trainigdate FROM ( select  ROW_NUMBER() OVER(\r\n" +
                "        PARTITION BY subjectname ORDER BY achievement DESC, RESULT desc, CASE\r\n" +
                "            WHEN UNITOFMEASUREMEN = '0'\r\n" +
                "            AND EXTENDTHREEORDER = 'ASC' THEN\r\n" +
                "                RESULT\r\n" +
                "                END ASC,\r\n" +
                "        CASE\r\n" +
                "                WHEN UNITOFMEASUREMEN = '0'\r\n" +
                "                AND EXTENDTHREEORDER = 'DESC' THEN\r\n" +
                "                    RESULT\r\n" +
                "                    END DESC,\r\n" +
                "            CASE\r\n" +
                "                    WHEN UNITOFMEASUREMEN != '0'\r\n" +
                "                    AND EXTENDTHREEORDER = 'ASC' THEN\r\n" +
                "                        RESULT + 0\r\n" +
                "                        END ASC,\r\n" +
                "                CASE\r\n" +
                "                        WHEN UNITOFMEASUREMEN != '0'\r\n" +
                "                        AND EXTENDTHREEORDER = 'DESC' THEN\r\n" +
                "                            RESULT + 0\r\n" +
                "                            END DESC\r\n" +
                "                            ) AS SORT_ID,\r\n" +
                "                        t.* from(select tts.* , ts.UNITOFMEASUREMEN, ts.EXTENDTHREE as EXTENDTHREEORDER from t_trainingscore tts left join t_subject ts on tts.SUBJECTID = ts.ID )  t\r\n" +
                "            WHERE "+ where + "  ) T\r\n" +
                "            WHERE\r\n" +
                "            T.SORT_ID = 1";
            return MySqlHelper.QueryTable(strSql);
        }

        /// <summary>
        /// 培训人数
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable GetParticipants(string orgId)
        {
            // Counts, per subject name, the scores that have an achievement and belong to orgs
            // listed by get_Org_child_list(@ORG_ID). find_in_set tests each org_id against that
            // result as a comma-separated list.
            string strSql = "select count(1) total,SUBJECTNAME from t_trainingscore where ACHIEVEMENT is not null and org_id in (select oo.org_id from fire_org oo,(select get_Org_child_list(@ORG_ID) cids ) s where find_in_set(org_id,cids)) group by SUBJECTNAME ";
            MySqlParameter[] parameters = { new MySqlParameter("@ORG_ID", orgId) };
            return MySqlHelper.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        ///培训次数
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable GetTrainingTimes(string orgId)
        {
            // The inner query counts distinct orgs with a scored result per subject name. The
            // outer query folds these into a single row holding TOTAL and SUBJECTNAME as comma
            // lists.
            string strSql = "SELECT GROUP_CONCAT(total) TOTAL,GROUP_CONCAT(SUBJECTNAME) SUBJECTNAME from (select count(distinct(org_id)) total,SUBJECTNAME from t_trainingscore where ACHIEVEMENT is not null and org_id in (select oo.org_id from fire_org oo,(select get_Org_child_list(@ORG_ID) cids ) s where find_in_set(org_id, cids)) group by SUBJECTNAME) s";
            MySqlParameter[] parameters = { new MySqlParameter("@ORG_ID", orgId) };
            return MySqlHelper.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 培训成绩（各个中队的平均值）
        /// </summary>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public DataTable GetTrainingResults(string orgId,string subjectid,string preDate,string date)
        {
            // Averages the non-null achievements of one subject for each org found in
            // get_Org_child_list(@ORG_ID), then returns one row: AVERAGE is a comma list of those
            // averages and ORG_NAME is the matching list of fire_org.EXTENDCODE3 values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("WITH t1 as(\r\n" +
	                "                SELECT ORG_ID,AVG(ACHIEVEMENT) average from t_trainingscore ,(select get_Org_child_list(@ORG_ID) cids ) s WHERE ACHIEVEMENT IS NOT NULL and SUBJECTID = @SUBJECTID and find_in_set(org_id,cids)  ");
            // The date range is added only when both bounds are non-blank, and then it compares
            // the date part of trainigdate inclusively. @PREDATE and @DATE are still passed below
            // when they are blank, because the text then has no placeholder for them.
            if (! string.IsNullOrWhiteSpace(preDate) && !string.IsNullOrWhiteSpace(date))
            {
                strSql.Append(" and date(trainigdate) between @PREDATE and @DATE ");
            }
            strSql.Append(" GROUP BY ORG_ID) SELECT GROUP_CONCAT(t1.AVERAGE) AVERAGE,GROUP_CONCAT(o.EXTENDCODE3) ORG_NAME from t1 LEFT JOIN fire_org o on t1.ORG_ID=o.ORG_ID ");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@ORG_ID", orgId),
                    new MySqlParameter("@SUBJECTID", subjectid),
                    new MySqlParameter("@PREDATE", preDate),
                    new MySqlParameter("@DATE", date)};
            return MySqlHelper.Query(strSql.ToString(), parameters).Tables[0];
        }

            /// <summary>
            /// 根据usersuid获取成绩平均值数据
            /// </summary>
            public DataTable GetAverageByUsersUid(string UsersUid)
        {
            // Returns name/value pairs, one per subject name, where value is the person's average
            // achievement rounded to a whole number; for example, 85 and 90 give 87.5 and so 88.
            string strSql = "select subjectname as name,round(avg(achievement)) as value from t_trainingscore where users_uid = @USERS_UID group by subjectname ";
            MySqlParameter[] parameters = { new MySqlParameter("@USERS_UID", UsersUid) };
            return MySqlHelper.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 得到单位、科目、人员符合的一个对象实体
        /// </summary>
        public ZalbeNo.Model.TRAIN.T_TRAININGSCORE GetModelByImp(string ORG_ID, string USERS_NAME, string SUBJECTID, string TASKID)
        {

            // Looks up a score by org, person name, task and subject, but the SUBJECTID argument
            // is compared with the SUBJECTNAME column, so callers pass the subject's name. Only
            // the first match is mapped, and null is returned when there is none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,USERS_UID,USERS_NAME,SUBJECTID,SUBJECTNAME,TRAINIGDATE,TASKID,TASKNAME,RESULT,ACHIEVEMENT,REPORTPERSONID,REPORTPERSONNAME,REPORTTIME,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFOUR,EXTENDFIVE,ORG_ID,ORG_NAME from T_TRAININGSCORE ");
            strSql.Append(" where ORG_ID=@ORG_ID and ");
            strSql.Append(" USERS_NAME=@USERS_NAME and ");
            strSql.Append(" SUBJECTNAME=@SUBJECTID and ");
            strSql.Append(" TASKID=@TASKID ");
            MySqlParameter[] parameters = { new MySqlParameter("@ORG_ID", ORG_ID), new MySqlParameter("@USERS_NAME", USERS_NAME), new MySqlParameter("@SUBJECTID", SUBJECTID), new MySqlParameter("@TASKID", TASKID) };
            ZalbeNo.Model.TRAIN.T_TRAININGSCORE model = new ZalbeNo.Model.TRAIN.T_TRAININGSCORE();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取历史成绩统计
        /// </summary>
        /// <returns></returns>
        public DataTable GetHistoryScoreStaByUsersUid(DataSet ds,string UsersUid)
        {
            // Returns one row per subject the person has scores in, with entries ordered
            // best-first: achievement descending, then RESULT ascending for unit '0' and
            // descending otherwise. subjectname keeps the first entry, while trainigdates and
            // achievements keep up to the first seven, so a subject with nine scores lists its
            // seven best.
            string strSql = "\r\n" +
                "            SELECT SUBSTRING_INDEX(GROUP_CONCAT(t.subjectName ORDER BY t.ACHIEVEMENT desc,case when s.UNITOFMEASUREMEN = '0' then t.RESULT end ASC\r\n" +
                "                                       , case when s.UNITOFMEASUREMEN!= '0' then t.RESULT end desc), ',', 1) subjectname\r\n" +
                "                 , SUBSTRING_INDEX(GROUP_CONCAT(date_format(trainigdate, '%Y-%m-%d') ORDER BY t.ACHIEVEMENT desc,case when s.UNITOFMEASUREMEN = '0' then t.RESULT end ASC\r\n" +
                "                                       , case when s.UNITOFMEASUREMEN != '0' then t.RESULT end desc), ',', 7) trainigdates\r\n" +
                "                 , SUBSTRING_INDEX(GROUP_CONCAT(t.ACHIEVEMENT ORDER BY t.ACHIEVEMENT desc,case when s.UNITOFMEASUREMEN = '0' then t.RESULT end ASC\r\n" +
                "                                       , case when s.UNITOFMEASUREMEN != '0' then t.RESULT end desc), ',', 7) achievements\r\n" +
                "              from T_TRAININGSCORE t LEFT JOIN t_subject s on t.SUBJECTID = s.ID\r\n" +
                "                        WHERE t.users_uid = @USERS_UID GROUP BY t.SUBJECTID";
            // Only UsersUid is bound as a parameter; the query depends on no other argument.
            MySqlParameter[] parameters = { new MySqlParameter("@USERS_UID", UsersUid) };
            return MySqlHelper.Query(strSql, parameters).Tables[0];
        }

        /// <summary>
        /// 获得数据列表（最新成绩列表）
        /// </summary>
        public DataSet GetNewestScore(string strWhere)
        {
            // Sorts matching scores by trainigdate, newest first, and keeps at most one row;
            // strWhere always follows "where", must be a non-empty condition, and may use the
            // alias t.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from (select t.* from T_TRAININGSCORE t where "+ strWhere);
            strSql.Append(" order by t.trainigdate desc limit 0, 1) t ");
            return MySqlHelper.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
