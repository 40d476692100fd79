/*
 * Reads and writes rows of the MySQL table T_SUBJECTGRADESTANDARD through the shared MySqlHelper,
 * converting between table rows and the TRAIN model of the same name. Methods that work on one
 * record (Exists, Add, Update, Delete, GetModel) send the ID and every column value as named
 * VarChar parameters. The list, count and paging methods instead append the caller's filter and
 * ordering text directly into the SQL. GetModel turns its first result row into a model through
 * DataRowToModel, so the column list it selects must cover every column that method reads. The two
 * methods returning CommonSql only build a statement and its parameters and leave running them to
 * the caller. The class keeps no state between calls; each method builds its own StringBuilder and
 * parameter array.
 */
using System;
using System.Data;
using System.Text;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;
using ZalbeNo.Model.OA;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TRAIN
{
    /// <summary>
    /// 数据访问类:T_SUBJECTGRADESTANDARD
    /// </summary>
    public class T_SUBJECTGRADESTANDARD : ZalbeNo.IDAL.TRAIN.IT_SUBJECTGRADESTANDARD
    {
        /// <summary>
        /// The class has no fields, so the constructor sets nothing up and any instance behaves the
        /// same as any other.
        /// </summary>
        public T_SUBJECTGRADESTANDARD()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ID)
        {
            // Counts the rows whose ID equals the argument; the ID is bound as a 36-character
            // VarChar parameter rather than written into the SQL text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from T_SUBJECTGRADESTANDARD");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            // The boolean comes straight from MySqlHelper.Exists, which receives the count query
            // together with the bound ID parameter.
            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD model)
        {
            // The column list, the placeholder list and the parameter array below all follow the
            // same order; adding a column means editing all three and the value assignments, and
            // mirroring the change in getInsertStaSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_SUBJECTGRADESTANDARD(");
            strSql.Append("ID,NAME,DESCRIPTION,GENDER,SUBJECTID,GRADESTANDARD,UNITOFMEASUREMEN,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFORE,EXTENDFIVE,ORG_ID,ORG_NAME,SUBJECTNAME,STA1,STA2,STASYS1,STASYS2,ACHIEVEMENT1,ACHIEVEMENT2,AGE1,AGE2)");
            strSql.Append(" values (");
            strSql.Append("@ID,@NAME,@DESCRIPTION,@GENDER,@SUBJECTID,@GRADESTANDARD,@UNITOFMEASUREMEN,@REMARK,@EXTENDONE,@EXTENDTWO,@EXTENDTHREE,@EXTENDFORE,@EXTENDFIVE,@ORG_ID,@ORG_NAME,@SUBJECTNAME,@STA1,@STA2,@STASYS1,@STASYS2,@ACHIEVEMENT1,@ACHIEVEMENT2,@AGE1,@AGE2)");
            // Each entry pairs a placeholder name with a VarChar type and a size, for example 36
            // for @ID and 10 for @UNITOFMEASUREMEN; binding is by name, so each name must match a
            // placeholder in the VALUES list exactly.
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@DESCRIPTION", MySqlDbType.VarChar,1000),
					new MySqlParameter("@GENDER", MySqlDbType.VarChar,36),
					new MySqlParameter("@SUBJECTID", MySqlDbType.VarChar,36),
					new MySqlParameter("@GRADESTANDARD", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNITOFMEASUREMEN", MySqlDbType.VarChar,10),
					new MySqlParameter("@REMARK", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTWO", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTHREE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFORE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFIVE", MySqlDbType.VarChar,1000),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SUBJECTNAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@STA1", MySqlDbType.VarChar,100),
					new MySqlParameter("@STA2", MySqlDbType.VarChar,100),
					new MySqlParameter("@STASYS1", MySqlDbType.VarChar,100),
					new MySqlParameter("@STASYS2", MySqlDbType.VarChar,100),
					new MySqlParameter("@ACHIEVEMENT1", MySqlDbType.VarChar,100),
					new MySqlParameter("@ACHIEVEMENT2", MySqlDbType.VarChar,100),
					new MySqlParameter("@AGE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@AGE2", MySqlDbType.VarChar,50)};
            // Values are assigned by array index, so index k must be the parameter built at
            // position k above: 0 is @ID, 5 is @GRADESTANDARD and 23 is @AGE2.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.DESCRIPTION;
            parameters[3].Value = model.GENDER;
            parameters[4].Value = model.SUBJECTID;
            parameters[5].Value = model.GRADESTANDARD;
            parameters[6].Value = model.UNITOFMEASUREMEN;
            parameters[7].Value = model.REMARK;
            parameters[8].Value = model.EXTENDONE;
            parameters[9].Value = model.EXTENDTWO;
            parameters[10].Value = model.EXTENDTHREE;
            parameters[11].Value = model.EXTENDFORE;
            parameters[12].Value = model.EXTENDFIVE;
            parameters[13].Value = model.ORG_ID;
            parameters[14].Value = model.ORG_NAME;
            parameters[15].Value = model.SUBJECTNAME;
            parameters[16].Value = model.STA1;
            parameters[17].Value = model.STA2;
            parameters[18].Value = model.STASYS1;
            parameters[19].Value = model.STASYS2;
            parameters[20].Value = model.ACHIEVEMENT1;
            parameters[21].Value = model.ACHIEVEMENT2;
            parameters[22].Value = model.AGE1;
            parameters[23].Value = model.AGE2;

            // Success means the server reported at least one affected row; a normal single-row
            // insert gives rows = 1 and so returns true.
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
        public bool Update(ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD model)
        {
            // Every non-key column is overwritten with the model's current value in one statement;
            // there is no partial update, so a caller must load the full model first if it wants
            // to keep the other stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update T_SUBJECTGRADESTANDARD set ");
            strSql.Append("NAME=@NAME,");
            strSql.Append("DESCRIPTION=@DESCRIPTION,");
            strSql.Append("GENDER=@GENDER,");
            strSql.Append("SUBJECTID=@SUBJECTID,");
            strSql.Append("GRADESTANDARD=@GRADESTANDARD,");
            strSql.Append("UNITOFMEASUREMEN=@UNITOFMEASUREMEN,");
            strSql.Append("REMARK=@REMARK,");
            strSql.Append("EXTENDONE=@EXTENDONE,");
            strSql.Append("EXTENDTWO=@EXTENDTWO,");
            strSql.Append("EXTENDTHREE=@EXTENDTHREE,");
            strSql.Append("EXTENDFORE=@EXTENDFORE,");
            strSql.Append("EXTENDFIVE=@EXTENDFIVE,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("SUBJECTNAME=@SUBJECTNAME,");
            strSql.Append("STA1=@STA1,");
            strSql.Append("STA2=@STA2,");
            strSql.Append("STASYS1=@STASYS1,");
            strSql.Append("STASYS2=@STASYS2,");
            strSql.Append("ACHIEVEMENT1=@ACHIEVEMENT1,");
            strSql.Append("ACHIEVEMENT2=@ACHIEVEMENT2,");
            strSql.Append("AGE1=@AGE1,");
            // The last SET item carries no trailing comma before the WHERE clause; a column added
            // in the middle must keep the comma pattern or the statement will not parse.
            strSql.Append("AGE2=@AGE2");
            strSql.Append(" where ID=@ID ");
            // Unlike Add, @ID sits last here because it belongs to the WHERE clause, so every
            // index shifts by one: @NAME is 0 in this array but 1 in Add's.
            MySqlParameter[] parameters = {
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@DESCRIPTION", MySqlDbType.VarChar,1000),
					new MySqlParameter("@GENDER", MySqlDbType.VarChar,36),
					new MySqlParameter("@SUBJECTID", MySqlDbType.VarChar,36),
					new MySqlParameter("@GRADESTANDARD", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNITOFMEASUREMEN", MySqlDbType.VarChar,10),
					new MySqlParameter("@REMARK", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTWO", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTHREE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFORE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFIVE", MySqlDbType.VarChar,1000),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SUBJECTNAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@STA1", MySqlDbType.VarChar,100),
					new MySqlParameter("@STA2", MySqlDbType.VarChar,100),
					new MySqlParameter("@STASYS1", MySqlDbType.VarChar,100),
					new MySqlParameter("@STASYS2", MySqlDbType.VarChar,100),
					new MySqlParameter("@ACHIEVEMENT1", MySqlDbType.VarChar,100),
					new MySqlParameter("@ACHIEVEMENT2", MySqlDbType.VarChar,100),
					new MySqlParameter("@AGE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@AGE2", MySqlDbType.VarChar,50),
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)};
            // Index 23 receives model.ID to match the final @ID entry; copying the assignment
            // block from Add would bind every value to the wrong column.
            parameters[0].Value = model.NAME;
            parameters[1].Value = model.DESCRIPTION;
            parameters[2].Value = model.GENDER;
            parameters[3].Value = model.SUBJECTID;
            parameters[4].Value = model.GRADESTANDARD;
            parameters[5].Value = model.UNITOFMEASUREMEN;
            parameters[6].Value = model.REMARK;
            parameters[7].Value = model.EXTENDONE;
            parameters[8].Value = model.EXTENDTWO;
            parameters[9].Value = model.EXTENDTHREE;
            parameters[10].Value = model.EXTENDFORE;
            parameters[11].Value = model.EXTENDFIVE;
            parameters[12].Value = model.ORG_ID;
            parameters[13].Value = model.ORG_NAME;
            parameters[14].Value = model.SUBJECTNAME;
            parameters[15].Value = model.STA1;
            parameters[16].Value = model.STA2;
            parameters[17].Value = model.STASYS1;
            parameters[18].Value = model.STASYS2;
            parameters[19].Value = model.ACHIEVEMENT1;
            parameters[20].Value = model.ACHIEVEMENT2;
            parameters[21].Value = model.AGE1;
            parameters[22].Value = model.AGE2;
            parameters[23].Value = model.ID;

            // When no row has the model's ID nothing is affected, rows is 0 and the method returns
            // false instead of inserting a new record.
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

            // Removes the rows whose ID equals the argument and returns true when at least one was
            // removed, false when nothing matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from T_SUBJECTGRADESTANDARD ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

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
            // Takes a comma-separated ID string and builds one numbered parameter per entry, so
            // "a, 'b'" gives @ID0 = a and @ID1 = b and the clause where ID in (@ID0,@ID1).
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from T_SUBJECTGRADESTANDARD ");
            // IDlist must not be null, since Split is called on it directly; RemoveEmptyEntries
            // drops the blanks left by doubled or trailing commas, so "a,,b," yields two IDs,
            // while an entry of only spaces is kept and becomes an empty-string value after
            // trimming.
            string[] ids = IDlist.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            MySqlParameter[] parameters = new MySqlParameter[ids.Length];
            string[] names = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // Placeholder names are built from the loop index, so they are unique within one
                // call however many IDs are passed.
                names[i] = "@ID" + i;
                parameters[i] = new MySqlParameter(names[i], MySqlDbType.VarChar, 36);
                // Outer whitespace is trimmed before quote characters, so " 'x'" becomes x; in the
                // reverse order the leading space would stop the left quote from being removed and
                // 'x would remain.
                parameters[i].Value = ids[i].Trim().Trim('\'', '"');
            }
            // Only the generated placeholder names enter the SQL text; the ID values themselves
            // travel as parameters.
            strSql.Append(" where ID in (" + string.Join(",", names) + ")  ");
            // All listed IDs are removed by one statement, so rows is the total over every ID and
            // true means at least one of them matched.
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
        public ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD GetModel(string ID)
        {

            // Selects exactly the 24 columns DataRowToModel reads; the DataRow indexer throws for
            // a column name the result does not contain, so dropping one here breaks the mapping.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NAME,DESCRIPTION,GENDER,SUBJECTID,SUBJECTNAME,STA1,STA2,STASYS1,STASYS2,ACHIEVEMENT1,ACHIEVEMENT2,GRADESTANDARD,UNITOFMEASUREMEN,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFORE,EXTENDFIVE,ORG_ID,ORG_NAME,AGE1,AGE2 from T_SUBJECTGRADESTANDARD ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = ID;

            ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD model = new ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD();
            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first returned row is mapped and any further rows are ignored; when nothing
            // matches the method returns null, not an empty model.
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
        public ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD DataRowToModel(DataRow row)
        {
            // A null row still yields a new model with no properties set, so the result is never
            // null and callers cannot tell a null row from an empty one.
            ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD model = new ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD();
            if (row != null)
            {
                // For a SQL NULL the DataRow indexer returns DBNull.Value, not null, so this check
                // passes and ToString stores an empty string; a NULL column therefore reaches the
                // model as "".
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["NAME"] != null)
                {
                    model.NAME = row["NAME"].ToString();
                }
                if (row["DESCRIPTION"] != null)
                {
                    model.DESCRIPTION = row["DESCRIPTION"].ToString();
                }
                if (row["GENDER"] != null)
                {
                    model.GENDER = row["GENDER"].ToString();
                }
                if (row["SUBJECTID"] != null)
                {
                    model.SUBJECTID = row["SUBJECTID"].ToString();
                }
                if (row["SUBJECTNAME"] != null)
                {
                    model.SUBJECTNAME = row["SUBJECTNAME"].ToString();
                }
                if (row["GRADESTANDARD"] != null)
                {
                    model.GRADESTANDARD = row["GRADESTANDARD"].ToString();
                }
                if (row["UNITOFMEASUREMEN"] != null)
                {
                    model.UNITOFMEASUREMEN = row["UNITOFMEASUREMEN"].ToString();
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
                if (row["EXTENDFORE"] != null)
                {
                    model.EXTENDFORE = row["EXTENDFORE"].ToString();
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
                if (row["STA1"] != null)
                {
                    model.STA1 = row["STA1"].ToString();
                }
                if (row["STA2"] != null)
                {
                    model.STA2 = row["STA2"].ToString();
                }
                if (row["STASYS1"] != null)
                {
                    model.STASYS1 = row["STASYS1"].ToString();
                }
                if (row["STASYS2"] != null)
                {
                    model.STASYS2 = row["STASYS2"].ToString();
                }
                if (row["ACHIEVEMENT1"] != null)
                {
                    model.ACHIEVEMENT1 = row["ACHIEVEMENT1"].ToString();
                }
                if (row["ACHIEVEMENT2"] != null)
                {
                    model.ACHIEVEMENT2 = row["ACHIEVEMENT2"].ToString();
                }
                if (row["AGE1"] != null)
                {
                    model.AGE1 = row["AGE1"].ToString();
                }
                if (row["AGE2"] != null)
                {
                    model.AGE2 = row["AGE2"].ToString();
                }
            }
            // Each property is set only from its own named column, so the order of these checks
            // does not matter.
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is appended as raw SQL after WHERE, so it must already be a complete
            // condition with any literal values quoted; it must not be null because Trim is called
            // on it, and an empty or all-space string returns every row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NAME,DESCRIPTION,GENDER,SUBJECTID,SUBJECTNAME,STA1,STA2,STASYS1,STASYS2,ACHIEVEMENT1,ACHIEVEMENT2,GRADESTANDARD,UNITOFMEASUREMEN,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFORE,EXTENDFIVE,ORG_ID,ORG_NAME ,AGE1,AGE2");
            strSql.Append(" FROM T_SUBJECTGRADESTANDARD ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Runs without parameters; the column set matches GetModel's, so each row of the first
            // table can be passed to DataRowToModel.
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            // Uses the same filter handling as GetList, so a condition that works there gives the
            // matching row count here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM T_SUBJECTGRADESTANDARD ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = MySqlHelper.GetSingle(strSql.ToString());
            // A null scalar becomes 0; otherwise the count(1) result is converted, so a table with
            // 7 matching rows returns 7.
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
            StringBuilder strSql = new StringBuilder();

            // SELECT * returns every column of the table, not the fixed list used by GetList and
            // GetModel.
            strSql.Append("SELECT *  from T_SUBJECTGRADESTANDARD ");
            // strWhere must not be null because Trim runs before the emptiness test, whereas
            // orderby may be null and is then left out.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            if (!string.IsNullOrEmpty(orderby) && orderby.Trim() != "")
            {
                strSql.Append(" ORDER BY " + orderby);
            }
            // A negative start is clamped to 0, then LIMIT offset, count is formed with count =
            // endIndex - startIndex after clamping, so endIndex is exclusive: start 20 and end 30
            // give LIMIT 20 , 10, and start -5 with end 10 gives LIMIT 0 , 10.
            startIndex = startIndex < 0 ? 0 : startIndex;
            strSql.AppendFormat(" LIMIT {0} , {1}", startIndex, endIndex - startIndex);
            return MySqlHelper.Query(strSql.ToString());
        }

        public CommonSql getInsertStaSql(ZalbeNo.Model.TRAIN.T_SUBJECTGRADESTANDARD model)
        {
            // Builds the same INSERT that Add runs, with the same column order and parameter
            // indexes, but returns it unexecuted; a change to Add's column list must be made here
            // as well.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into T_SUBJECTGRADESTANDARD(");
            strSql.Append("ID,NAME,DESCRIPTION,GENDER,SUBJECTID,GRADESTANDARD,UNITOFMEASUREMEN,REMARK,EXTENDONE,EXTENDTWO,EXTENDTHREE,EXTENDFORE,EXTENDFIVE,ORG_ID,ORG_NAME,SUBJECTNAME,STA1,STA2,STASYS1,STASYS2,ACHIEVEMENT1,ACHIEVEMENT2,AGE1,AGE2)");
            strSql.Append(" values (");
            strSql.Append("@ID,@NAME,@DESCRIPTION,@GENDER,@SUBJECTID,@GRADESTANDARD,@UNITOFMEASUREMEN,@REMARK,@EXTENDONE,@EXTENDTWO,@EXTENDTHREE,@EXTENDFORE,@EXTENDFIVE,@ORG_ID,@ORG_NAME,@SUBJECTNAME,@STA1,@STA2,@STASYS1,@STASYS2,@ACHIEVEMENT1,@ACHIEVEMENT2,@AGE1,@AGE2)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@DESCRIPTION", MySqlDbType.VarChar,1000),
					new MySqlParameter("@GENDER", MySqlDbType.VarChar,36),
					new MySqlParameter("@SUBJECTID", MySqlDbType.VarChar,36),
					new MySqlParameter("@GRADESTANDARD", MySqlDbType.VarChar,50),
					new MySqlParameter("@UNITOFMEASUREMEN", MySqlDbType.VarChar,10),
					new MySqlParameter("@REMARK", MySqlDbType.VarChar,500),
					new MySqlParameter("@EXTENDONE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTWO", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDTHREE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFORE", MySqlDbType.VarChar,100),
					new MySqlParameter("@EXTENDFIVE", MySqlDbType.VarChar,1000),
					new MySqlParameter("@ORG_ID", MySqlDbType.VarChar,36),
					new MySqlParameter("@ORG_NAME", MySqlDbType.VarChar,50),
					new MySqlParameter("@SUBJECTNAME", MySqlDbType.VarChar,100),
					new MySqlParameter("@STA1", MySqlDbType.VarChar,100),
					new MySqlParameter("@STA2", MySqlDbType.VarChar,100),
					new MySqlParameter("@STASYS1", MySqlDbType.VarChar,100),
					new MySqlParameter("@STASYS2", MySqlDbType.VarChar,100),
					new MySqlParameter("@ACHIEVEMENT1", MySqlDbType.VarChar,100),
					new MySqlParameter("@ACHIEVEMENT2", MySqlDbType.VarChar,100),
					new MySqlParameter("@AGE1", MySqlDbType.VarChar,50),
					new MySqlParameter("@AGE2", MySqlDbType.VarChar,50)};
            parameters[0].Value = model.ID;
            parameters[1].Value = model.NAME;
            parameters[2].Value = model.DESCRIPTION;
            parameters[3].Value = model.GENDER;
            parameters[4].Value = model.SUBJECTID;
            parameters[5].Value = model.GRADESTANDARD;
            parameters[6].Value = model.UNITOFMEASUREMEN;
            parameters[7].Value = model.REMARK;
            parameters[8].Value = model.EXTENDONE;
            parameters[9].Value = model.EXTENDTWO;
            parameters[10].Value = model.EXTENDTHREE;
            parameters[11].Value = model.EXTENDFORE;
            parameters[12].Value = model.EXTENDFIVE;
            parameters[13].Value = model.ORG_ID;
            parameters[14].Value = model.ORG_NAME;
            parameters[15].Value = model.SUBJECTNAME;
            parameters[16].Value = model.STA1;
            parameters[17].Value = model.STA2;
            parameters[18].Value = model.STASYS1;
            parameters[19].Value = model.STASYS2;
            parameters[20].Value = model.ACHIEVEMENT1;
            parameters[21].Value = model.ACHIEVEMENT2;
            parameters[22].Value = model.AGE1;
            parameters[23].Value = model.AGE2;

            // sql and param come from the builder and array above, so the statement text and its
            // parameters stay paired inside the returned object.
            CommonSql cs = new CommonSql();
            cs.sql = strSql.ToString();
            cs.param = parameters;
            return cs;
        }
        public CommonSql getDeleteStaSql(string subjectid)
        {
            // Matches on SUBJECTID rather than ID, so one execution can remove every row of that
            // subject; nothing is deleted until a caller runs the returned CommonSql.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from T_SUBJECTGRADESTANDARD ");
            strSql.Append(" where SUBJECTID=@SUBJECTID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@SUBJECTID", MySqlDbType.VarChar,36)			};
            parameters[0].Value = subjectid;
            CommonSql cs = new CommonSql();
            cs.sql = strSql.ToString();
            cs.param = parameters;
            return cs;
        }
        #endregion  BasicMethod

    }
}
