/*
 * Reads and writes rows of the TBL_CAMERA table in MySQL through ZalbeNo.Common.MySqlHelper, and
 * keeps no state between calls. Each method builds SQL in a StringBuilder and passes it to a
 * helper call, with MySqlParameter values where the statement has placeholders. The result comes
 * back as a bool, a count, a DataSet or model objects. Insert, update and both deletes report
 * success as an affected-row count above zero. Every read that yields models goes through
 * DataRowToModel: directly in GetModel, and row by row through DataTableToList in the QueryList
 * methods. The organisation-scoped overloads cross-join a one-row derived table s whose cids
 * column holds a database function's result, and leave any use of s.cids to the caller's where
 * text.
 */
using System;
using System.Data;
using ZalbeNo.Common;
using ZalbeNo.IDAL;
using ZalbeNo.Model;
using System.Text;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
namespace ZalbeNo.OracleDAL
{
    /// <summary>
    /// 视频摄像机表数据访问层
    /// </summary>
    public class TBL_CAMERA : ITBL_CAMERA
    {
        /// <summary>
        /// Nothing is initialised, and every method goes through the static helper on its own, so
        /// one instance can serve any number of calls.
        /// </summary>
        public TBL_CAMERA()
        { }
        /// <summary>
        /// The ID is sent as a parameter, not as text in the SQL, and MySqlHelper.Exists decides
        /// how the count(1) result becomes true or false.
        /// </summary>
        public bool Exists(string ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from TBL_CAMERA");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};
            return MySqlHelper.Exists(strSql.ToString(), parameters);
        }
        /// <summary>
        /// Inserts one row built from every model property, ID included, so the caller must supply
        /// the key. The column list and the placeholder list pair up by position, while the
        /// parameter array is matched to placeholders by name. Adding a column means extending all
        /// three together.
        /// </summary>
        public bool Add(ZalbeNo.Model.TBL_CAMERA model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into TBL_CAMERA(");
            strSql.Append("ID,C_NO,C_NAME,C_IP,NVR_ID,NVR_IP,NVR_PORT,NVR_USER,NVR_PWD,NVR_CHANNEL,C_FUN,C_TYPE,C_FAC,C_MODEL,C_TIME,C_STATE,INS_ADDR,ORG_ID,ORG_NAME,STA_ID,STA_NAME,CPY_AREA,C_USER,C_PWD,C_POST,PLAYURL,STOPURL,LON,LAT,HEI,PICTURE,EXTEND1,EXTEND2,EXTEND3,EXTEND4,RTMPURL,RTMPHDURL,HLSURL,HLSHDURL,VIDEO_IMG_URL,C_GUARDROOM,deviceSerial,channelId,deviceModel)");
            strSql.Append(" values (");
            strSql.Append("@ID,@C_NO,@C_NAME,@C_IP,@NVR_ID,@NVR_IP,@NVR_PORT,@NVR_USER,@NVR_PWD,@NVR_CHANNEL,@C_FUN,@C_TYPE,@C_FAC,@C_MODEL,@C_TIME,@C_STATE,@INS_ADDR,@ORG_ID,@ORG_NAME,@STA_ID,@STA_NAME,@CPY_AREA,@C_USER,@C_PWD,@C_POST,@PLAYURL,@STOPURL,@LON,@LAT,@HEI,@PICTURE,@EXTEND1,@EXTEND2,@EXTEND3,@EXTEND4,@RTMPURL,@RTMPHDURL,@HLSURL,@HLSHDURL,@VIDEO_IMG_URL,@C_GUARDROOM,@deviceSerial,@channelId,@deviceModel)");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", model.ID) ,
					new MySqlParameter("@C_NO", model.C_NO) ,
					new MySqlParameter("@C_NAME", model.C_NAME) ,
					new MySqlParameter("@C_IP", model.C_IP) ,
					new MySqlParameter("@NVR_ID", model.NVR_ID) ,
					new MySqlParameter("@NVR_IP", model.NVR_IP) ,
					new MySqlParameter("@NVR_PORT", model.NVR_PORT) ,
					new MySqlParameter("@NVR_USER", model.NVR_USER) ,
					new MySqlParameter("@NVR_PWD", model.NVR_PWD) ,
					new MySqlParameter("@NVR_CHANNEL", model.NVR_CHANNEL) ,
					new MySqlParameter("@C_FUN", model.C_FUN) ,
					new MySqlParameter("@C_TYPE", model.C_TYPE) ,
					new MySqlParameter("@C_FAC", model.C_FAC) ,
					new MySqlParameter("@C_MODEL", model.C_MODEL) ,
					new MySqlParameter("@C_TIME", model.C_TIME) ,
					new MySqlParameter("@C_STATE", model.C_STATE) ,
					new MySqlParameter("@INS_ADDR", model.INS_ADDR) ,
					new MySqlParameter("@ORG_ID", model.ORG_ID) ,
					new MySqlParameter("@ORG_NAME", model.ORG_NAME) ,
					new MySqlParameter("@STA_ID", model.STA_ID) ,
					new MySqlParameter("@STA_NAME", model.STA_NAME) ,
					new MySqlParameter("@CPY_AREA", model.CPY_AREA) ,
					new MySqlParameter("@C_USER", model.C_USER) ,
					new MySqlParameter("@C_PWD", model.C_PWD) ,
					new MySqlParameter("@C_POST", model.C_POST) ,
					new MySqlParameter("@PLAYURL", model.PLAYURL) ,
					new MySqlParameter("@STOPURL", model.STOPURL) ,
					new MySqlParameter("@LON", model.LON) ,
					new MySqlParameter("@LAT", model.LAT) ,
					new MySqlParameter("@HEI", model.HEI) ,
					new MySqlParameter("@PICTURE", model.PICTURE) ,
					new MySqlParameter("@EXTEND1", model.EXTEND1) ,
					new MySqlParameter("@EXTEND2", model.EXTEND2) ,
					new MySqlParameter("@EXTEND3", model.EXTEND3) ,
					new MySqlParameter("@EXTEND4", model.EXTEND4),
                    new MySqlParameter("@RTMPURL", model.RTMPURL),
                    new MySqlParameter("@RTMPHDURL", model.RTMPHDURL),
                    new MySqlParameter("@HLSURL", model.HLSURL),
                    new MySqlParameter("@HLSHDURL", model.HLSHDURL),
                    new MySqlParameter("@VIDEO_IMG_URL", model.VIDEO_IMG_URL),
                    new MySqlParameter("@C_GUARDROOM", model.C_GUARDROOM),
                    new MySqlParameter("@deviceSerial", model.deviceSerial),
                    new MySqlParameter("@channelId", model.channelId),
                    new MySqlParameter("@deviceModel", model.deviceModel)
            };
            // A one-row insert reports 1 affected row, so any positive count counts as success and
            // zero as failure.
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
        /// Overwrites every column except ID with the model's current values, so properties the
        /// caller left unset are written too. To change only a few fields, load the row with
        /// GetModel, edit it and pass it back. HLSHDURL and VIDEO_IMG_URL appear in a different
        /// order here than in Add, which does not matter because placeholders bind by name.
        /// </summary>
        public bool Update(ZalbeNo.Model.TBL_CAMERA model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update TBL_CAMERA set ");
            strSql.Append("C_NO=@C_NO,");
            strSql.Append("C_NAME=@C_NAME,");
            strSql.Append("C_IP=@C_IP,");
            strSql.Append("NVR_ID=@NVR_ID,");
            strSql.Append("NVR_IP=@NVR_IP,");
            strSql.Append("NVR_PORT=@NVR_PORT,");
            strSql.Append("NVR_USER=@NVR_USER,");
            strSql.Append("NVR_PWD=@NVR_PWD,");
            strSql.Append("NVR_CHANNEL=@NVR_CHANNEL,");
            strSql.Append("C_FUN=@C_FUN,");
            strSql.Append("C_TYPE=@C_TYPE,");
            strSql.Append("C_FAC=@C_FAC,");
            strSql.Append("C_MODEL=@C_MODEL,");
            strSql.Append("C_TIME=@C_TIME,");
            strSql.Append("C_STATE=@C_STATE,");
            strSql.Append("INS_ADDR=@INS_ADDR,");
            strSql.Append("ORG_ID=@ORG_ID,");
            strSql.Append("ORG_NAME=@ORG_NAME,");
            strSql.Append("STA_ID=@STA_ID,");
            strSql.Append("STA_NAME=@STA_NAME,");
            strSql.Append("CPY_AREA=@CPY_AREA,");
            strSql.Append("C_USER=@C_USER,");
            strSql.Append("C_PWD=@C_PWD,");
            strSql.Append("C_POST=@C_POST,");
            strSql.Append("PLAYURL=@PLAYURL,");
            strSql.Append("STOPURL=@STOPURL,");
            strSql.Append("LON=@LON,");
            strSql.Append("LAT=@LAT,");
            strSql.Append("HEI=@HEI,");
            strSql.Append("PICTURE=@PICTURE,");
            strSql.Append("EXTEND1=@EXTEND1,");
            strSql.Append("EXTEND2=@EXTEND2,");
            strSql.Append("EXTEND3=@EXTEND3,");
            strSql.Append("EXTEND4=@EXTEND4,");
            strSql.Append("RTMPURL=@RTMPURL,");
            strSql.Append("RTMPHDURL=@RTMPHDURL,");
            strSql.Append("HLSURL=@HLSURL,");
            strSql.Append("VIDEO_IMG_URL=@VIDEO_IMG_URL,");
            strSql.Append("HLSHDURL=@HLSHDURL,");
            strSql.Append("C_GUARDROOM=@C_GUARDROOM,");
            strSql.Append("deviceSerial=@deviceSerial,");
            strSql.Append("channelId=@channelId,");
            strSql.Append("deviceModel=@deviceModel");
            // ID only selects the row and is never changed; its parameter sits last in the array,
            // which name binding does not care about.
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@C_NO", model.C_NO) ,
					new MySqlParameter("@C_NAME", model.C_NAME) ,
					new MySqlParameter("@C_IP", model.C_IP) ,
					new MySqlParameter("@NVR_ID", model.NVR_ID) ,
					new MySqlParameter("@NVR_IP", model.NVR_IP) ,
					new MySqlParameter("@NVR_PORT", model.NVR_PORT) ,
					new MySqlParameter("@NVR_USER", model.NVR_USER) ,
					new MySqlParameter("@NVR_PWD", model.NVR_PWD) ,
					new MySqlParameter("@NVR_CHANNEL", model.NVR_CHANNEL) ,
					new MySqlParameter("@C_FUN", model.C_FUN) ,
					new MySqlParameter("@C_TYPE", model.C_TYPE) ,
					new MySqlParameter("@C_FAC", model.C_FAC) ,
					new MySqlParameter("@C_MODEL", model.C_MODEL) ,
					new MySqlParameter("@C_TIME", model.C_TIME) ,
					new MySqlParameter("@C_STATE", model.C_STATE) ,
					new MySqlParameter("@INS_ADDR", model.INS_ADDR) ,
					new MySqlParameter("@ORG_ID", model.ORG_ID) ,
					new MySqlParameter("@ORG_NAME", model.ORG_NAME) ,
					new MySqlParameter("@STA_ID", model.STA_ID) ,
					new MySqlParameter("@STA_NAME", model.STA_NAME) ,
					new MySqlParameter("@CPY_AREA", model.CPY_AREA) ,
					new MySqlParameter("@C_USER", model.C_USER) ,
					new MySqlParameter("@C_PWD", model.C_PWD) ,
					new MySqlParameter("@C_POST", model.C_POST) ,
					new MySqlParameter("@PLAYURL", model.PLAYURL) ,
					new MySqlParameter("@STOPURL", model.STOPURL) ,
					new MySqlParameter("@LON", model.LON) ,
					new MySqlParameter("@LAT", model.LAT) ,
					new MySqlParameter("@HEI", model.HEI) ,
					new MySqlParameter("@PICTURE", model.PICTURE) ,
					new MySqlParameter("@EXTEND1", model.EXTEND1) ,
					new MySqlParameter("@EXTEND2", model.EXTEND2) ,
					new MySqlParameter("@EXTEND3", model.EXTEND3) ,
					new MySqlParameter("@EXTEND4", model.EXTEND4),
                    new MySqlParameter("@RTMPURL", model.RTMPURL),
                    new MySqlParameter("@RTMPHDURL", model.RTMPHDURL),
                    new MySqlParameter("@HLSURL", model.HLSURL),
                    new MySqlParameter("@VIDEO_IMG_URL", model.VIDEO_IMG_URL),
                    new MySqlParameter("@HLSHDURL", model.HLSHDURL),
                    new MySqlParameter("@C_GUARDROOM", model.C_GUARDROOM),
                    new MySqlParameter("@deviceSerial", model.deviceSerial),
                    new MySqlParameter("@channelId", model.channelId),
                    new MySqlParameter("@deviceModel", model.deviceModel),
                    new MySqlParameter("@ID", model.ID)};

            // Zero comes back when no row has the given ID, so false here can mean the row is
            // missing rather than that an error occurred.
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
        /// Removes the rows whose ID equals the argument and returns false when none matched.
        /// </summary>
        public bool Delete(string ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_CAMERA ");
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
        public bool DeleteList(string IDlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from TBL_CAMERA ");
            List<MySqlParameter> parameters = new List<MySqlParameter>();
            List<string> names = new List<string>();
            // A null list is treated as empty; splitting "" yields a single empty item, which the
            // blank check below skips, so the method ends with false.
            foreach (string item in (IDlist ?? "").Split(','))
            {
                // Whitespace is trimmed on both sides of the quote strip so that padded items
                // reduce cleanly. For example, ' a ' becomes " a " after the quote trim and "a"
                // after the last Trim, and " 'a' " loses its outer spaces first so the quotes can
                // be stripped.
                string id = item.Trim().Trim('\'', '"').Trim();
                // Blank items, which come from doubled commas, a trailing comma or bare quotes,
                // are dropped instead of becoming a match on an empty ID.
                if (id == "")
                {
                    continue;
                }
                // The name is taken from the count before the add, so kept items are numbered 0,
                // 1, 2 with no gaps where blank items were skipped. A duplicate ID simply gets a
                // second parameter and matches the same rows.
                string name = "@ID" + parameters.Count;
                names.Add(name);
                parameters.Add(new MySqlParameter(name, id));
            }
            // With nothing left to delete, the database is never called and the result is false,
            // the same value a delete matching nothing would give.
            if (names.Count == 0)
            {
                return false;
            }
            // Only the generated parameter names enter the SQL text; the ID values themselves
            // reach the server as parameter values.
            strSql.Append(" where ID in (" + string.Join(",", names) + ")  ");
            int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters.ToArray());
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
        /// Returns the row matching ID as a model, or null when there is none; the rows are read
        /// from the first table of the returned DataSet.
        /// </summary>
        public ZalbeNo.Model.TBL_CAMERA GetModel(string ID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,C_NO,C_NAME,C_IP,NVR_ID,NVR_IP,NVR_PORT,NVR_USER,NVR_PWD,NVR_CHANNEL,C_FUN,C_TYPE,C_FAC,C_MODEL,C_TIME,C_STATE,INS_ADDR,ORG_ID,ORG_NAME,STA_ID,STA_NAME,CPY_AREA,C_USER,C_PWD,C_POST,PLAYURL,STOPURL,LON,LAT,HEI,PICTURE,EXTEND1,EXTEND2,EXTEND3,EXTEND4,RTMPURL,RTMPHDURL,HLSURL,HLSHDURL,VIDEO_IMG_URL,C_GUARDROOM,deviceSerial,channelId,deviceModel from TBL_CAMERA ");
            strSql.Append(" where ID=@ID ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@ID", ID)			};

            DataSet ds = MySqlHelper.Query(strSql.ToString(), parameters);
            // Only the first row is converted, so any further rows with the same ID are ignored.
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
        /// Copies one row into a new model; a null row gives a model with every property left at
        /// its default. Columns read without a Columns.Contains guard must exist in the row's
        /// table, because indexing a DataRow by an unknown column name throws. The guarded URL and
        /// device columns may be absent, and are then skipped.
        /// </summary>
        public ZalbeNo.Model.TBL_CAMERA DataRowToModel(DataRow row)
        {
            ZalbeNo.Model.TBL_CAMERA model = new ZalbeNo.Model.TBL_CAMERA();
            if (row != null)
            {
                // A DataRow returns DBNull.Value, never null, for a SQL NULL. So checks like this
                // one let every present column through, and a NULL text column becomes "" through
                // DBNull's ToString.
                if (row["ID"] != null)
                {
                    model.ID = row["ID"].ToString();
                }
                if (row["C_NO"] != null)
                {
                    model.C_NO = row["C_NO"].ToString();
                }
                if (row["C_NAME"] != null)
                {
                    model.C_NAME = row["C_NAME"].ToString();
                }
                if (row["C_IP"] != null)
                {
                    model.C_IP = row["C_IP"].ToString();
                }
                if (row["NVR_ID"] != null)
                {
                    model.NVR_ID = row["NVR_ID"].ToString();
                }
                if (row["NVR_IP"] != null)
                {
                    model.NVR_IP = row["NVR_IP"].ToString();
                }
                // Numeric columns also need the empty-string test. A NULL arrives as DBNull and
                // prints as "", which would make decimal.Parse throw, so the test leaves NVR_PORT
                // at its default instead. A stored 8000 prints as "8000" and parses back to 8000m.
                // ToString and Parse both use the current culture.
                if (row["NVR_PORT"] != null && row["NVR_PORT"].ToString() != "")
                {
                    model.NVR_PORT = decimal.Parse(row["NVR_PORT"].ToString());
                }
                if (row["NVR_USER"] != null)
                {
                    model.NVR_USER = row["NVR_USER"].ToString();
                }
                if (row["NVR_PWD"] != null)
                {
                    model.NVR_PWD = row["NVR_PWD"].ToString();
                }
                if (row["NVR_CHANNEL"] != null && row["NVR_CHANNEL"].ToString() != "")
                {
                    model.NVR_CHANNEL = decimal.Parse(row["NVR_CHANNEL"].ToString());
                }
                // Unlike the neighbouring text columns, a NULL or empty C_FUN leaves the property
                // untouched rather than setting it to "".
                if (row["C_FUN"] != null && row["C_FUN"].ToString() != "")
                {
                    model.C_FUN = row["C_FUN"].ToString();
                }
                if (row["C_TYPE"] != null && row["C_TYPE"].ToString() != "")
                {
                    model.C_TYPE = decimal.Parse(row["C_TYPE"].ToString());
                }
                if (row["C_FAC"] != null)
                {
                    model.C_FAC = row["C_FAC"].ToString();
                }
                if (row["C_MODEL"] != null)
                {
                    model.C_MODEL = row["C_MODEL"].ToString();
                }
                // The stored date is turned into text and parsed back, both under the current
                // culture; a NULL leaves C_TIME at its default.
                if (row["C_TIME"] != null && row["C_TIME"].ToString() != "")
                {
                    model.C_TIME = DateTime.Parse(row["C_TIME"].ToString());
                }
                if (row["C_STATE"] != null && row["C_STATE"].ToString() != "")
                {
                    model.C_STATE = decimal.Parse(row["C_STATE"].ToString());
                }
                if (row["INS_ADDR"] != null)
                {
                    model.INS_ADDR = row["INS_ADDR"].ToString();
                }
                if (row["ORG_ID"] != null)
                {
                    model.ORG_ID = row["ORG_ID"].ToString();
                }
                if (row["ORG_NAME"] != null)
                {
                    model.ORG_NAME = row["ORG_NAME"].ToString();
                }
                if (row["STA_ID"] != null)
                {
                    model.STA_ID = row["STA_ID"].ToString();
                }
                if (row["STA_NAME"] != null)
                {
                    model.STA_NAME = row["STA_NAME"].ToString();
                }
                if (row["CPY_AREA"] != null)
                {
                    model.CPY_AREA = row["CPY_AREA"].ToString();
                }
                if (row["C_USER"] != null)
                {
                    model.C_USER = row["C_USER"].ToString();
                }
                if (row["C_PWD"] != null)
                {
                    model.C_PWD = row["C_PWD"].ToString();
                }
                if (row["C_POST"] != null && row["C_POST"].ToString() != "")
                {
                    model.C_POST = decimal.Parse(row["C_POST"].ToString());
                }
                if (row["PLAYURL"] != null)
                {
                    model.PLAYURL = row["PLAYURL"].ToString();
                }
                if (row["STOPURL"] != null)
                {
                    model.STOPURL = row["STOPURL"].ToString();
                }
                if (row["LON"] != null)
                {
                    model.LON = row["LON"].ToString();
                }
                if (row["LAT"] != null)
                {
                    model.LAT = row["LAT"].ToString();
                }
                if (row["HEI"] != null)
                {
                    model.HEI = row["HEI"].ToString();
                }
                // A blob column arrives as a byte[], whose ToString is a type name and never
                // empty, so this test only filters out NULL. An empty blob is still assigned as a
                // zero-length array.
                if (row["PICTURE"] != null && row["PICTURE"].ToString() != "")
                {
                    model.PICTURE = (byte[])row["PICTURE"];
                }
                if (row["EXTEND1"] != null)
                {
                    model.EXTEND1 = row["EXTEND1"].ToString();
                }
                if (row["EXTEND2"] != null)
                {
                    model.EXTEND2 = row["EXTEND2"].ToString();
                }
                if (row["EXTEND3"] != null)
                {
                    model.EXTEND3 = row["EXTEND3"].ToString();
                }
                if (row["EXTEND4"] != null)
                {
                    model.EXTEND4 = row["EXTEND4"].ToString();
                }

                // These URL columns are read only when the row's table has them, and a NULL, empty
                // or whitespace-only value leaves the property at its default instead of storing
                // "".
                if (row.Table.Columns.Contains("RTMPURL"))
                {
                    if (!string.IsNullOrWhiteSpace(row["RTMPURL"].ToString()))
                    {
                        model.RTMPURL = row["RTMPURL"].ToString();
                    }
                }

                if (row.Table.Columns.Contains("RTMPHDURL"))
                {
                    if (!string.IsNullOrWhiteSpace(row["RTMPHDURL"].ToString()))
                    {
                        model.RTMPHDURL = row["RTMPHDURL"].ToString();
                    }
                }
                if (row.Table.Columns.Contains("HLSURL"))
                {
                    if (!string.IsNullOrWhiteSpace(row["HLSURL"].ToString()))
                    {
                        model.HLSURL = row["HLSURL"].ToString();
                    }
                }

                if (row.Table.Columns.Contains("HLSHDURL"))
                {
                    if (!string.IsNullOrWhiteSpace(row["HLSHDURL"].ToString()))
                    {
                        model.HLSHDURL = row["HLSHDURL"].ToString();
                    }
                }
                // This column has no guard and is always assigned: a NULL becomes "", and a table
                // without VIDEO_IMG_URL makes the indexer throw.
                model.VIDEO_IMG_URL = row["VIDEO_IMG_URL"]?.ToString() ?? "";

                if (row["C_GUARDROOM"] != null)
                {
                    model.C_GUARDROOM = row["C_GUARDROOM"].ToString();
                }

                // DataColumnCollection matches names without regard to case, so the upper-case
                // name finds the deviceSerial column selected above. The same holds for
                // DEVICEMODEL and CHANNELID below.
                if (row.Table.Columns.Contains("DEVICESERIAL"))
                {
                    if (!string.IsNullOrWhiteSpace(row["DEVICESERIAL"].ToString()))
                    {
                        model.deviceSerial = row["DEVICESERIAL"].ToString();
                    }
                }

                if (row.Table.Columns.Contains("DEVICEMODEL"))
                {
                    if (!string.IsNullOrWhiteSpace(row["DEVICEMODEL"].ToString()))
                    {
                        model.deviceModel = row["DEVICEMODEL"].ToString();
                    }
                }

                if (row.Table.Columns.Contains("CHANNELID"))
                {
                    if (!string.IsNullOrWhiteSpace(row["CHANNELID"].ToString()))
                    {
                        model.channelId = row["CHANNELID"].ToString();
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns the matching rows as a raw DataSet without converting them to models.
            // strWhere goes in after where as given and must not be null, because Trim is called
            // on it; pass "" to get every row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,C_NO,C_NAME,C_IP,NVR_ID,NVR_IP,NVR_PORT,NVR_USER,NVR_PWD,NVR_CHANNEL,C_FUN,C_TYPE,C_FAC,C_MODEL,C_TIME,C_STATE,INS_ADDR,ORG_ID,ORG_NAME,STA_ID,STA_NAME,CPY_AREA,C_USER,C_PWD,C_POST,PLAYURL,STOPURL,LON,LAT,HEI,PICTURE,EXTEND1,EXTEND2,EXTEND3,EXTEND4,RTMPURL,RTMPHDURL,HLSURL,HLSHDURL,VIDEO_IMG_URL,C_GUARDROOM,deviceSerial,channelId,deviceModel ");
            strSql.Append(" FROM TBL_CAMERA ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return MySqlHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// Follows the same where rules as GetList. GetSingle hands back an object: null maps to 0,
        /// and anything else goes through Convert.ToInt32, because MySQL returns count as a 64-bit
        /// integer that cannot be unboxed straight to int.
        /// </summary>
        public int GetRecordCount(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM TBL_CAMERA ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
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
        /// Counts rows within an organisation scope. OrgId passes through the connector's
        /// EscapeString before it is placed inside the quoted function argument, and a null OrgId
        /// becomes "". An is_content of "1" picks get_Org_child_list_OrgIds; any other value, null
        /// included, picks get_Org_child_Dept_list. Since s has one row, the cross join leaves the
        /// count unchanged unless strWhere filters on s.cids.
        /// </summary>
        public int GetRecordCount(string strWhere, string OrgId, string is_content)
        {
            StringBuilder strSql = new StringBuilder();
            OrgId = MySql.Data.MySqlClient.MySqlHelper.EscapeString(OrgId ?? "");

            if (is_content == "1")
            {
                strSql.Append("select count(1) FROM TBL_CAMERA ,(select get_Org_child_list_OrgIds('" + OrgId + "') cids ) s ");
            }
            else
            {
                strSql.Append("select count(1) FROM TBL_CAMERA ,(select get_Org_child_Dept_list('" + OrgId + "') cids ) s ");
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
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
        /// <param name="PageIndex">开始索引 从1 开始</param>
        /// <param name="PageSize">每页大小</param>
        /// <returns>IList<TBL_CAMERA> </returns>
        public List<ZalbeNo.Model.TBL_CAMERA> QueryList(int PageIndex, int PageSize, string strwhere)
        {
            // PageIndex starts at 1: PageIndex 3 with PageSize 20 gives start 40 and limit 40, 20,
            // which returns rows 41 to 60. A PageIndex below 1 produces a negative offset, which
            // MySQL rejects. No order by is added, so which rows fall on a page is left to MySQL.
            // A null or empty strwhere means no filter.
            int start = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT t.* FROM TBL_CAMERA t  ");
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // The offset and page size are formatted from ints, so only numbers enter the limit
            // clause.
            strSql.Append(" limit " + start.ToString() + ", " + PageSize.ToString());
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return DataTableToList(dt);

        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">开始索引 从1 开始</param>
        /// <param name="PageSize">每页大小</param>
        /// <returns>IList<TBL_CAMERA> </returns>
        public List<ZalbeNo.Model.TBL_CAMERA> QueryList(int PageIndex, int PageSize, string strwhere, string OrgId, string is_content)
        {
            // Uses the same paging as the unscoped QueryList and the same organisation scope and
            // function choice as the three-argument GetRecordCount, so the two read the same row
            // set.
            int start = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            OrgId = MySql.Data.MySqlClient.MySqlHelper.EscapeString(OrgId ?? "");

            if (is_content == "1")
            {
                strSql.Append("select t.* FROM TBL_CAMERA t ,(select get_Org_child_list_OrgIds('" + OrgId + "') cids ) s ");
            }
            else
            {
                strSql.Append("SELECT t.* FROM TBL_CAMERA t ,(select get_Org_child_Dept_list('" + OrgId + "') cids ) s ");
            }
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            // The +0 makes MySQL compare EXTEND2 and NVR_CHANNEL as numbers, so "2" sorts before
            // "10", where text order would put "10" first. ORG_ID leads the sort and C_NO is the
            // last tie-breaker.
            strSql.Append(" order by ORG_ID ASC ,EXTEND2+0 ASC ,deviceSerial ASC ,NVR_CHANNEL+0 ASC ,C_NO ");
            strSql.Append(" limit " + start.ToString() + ", " + PageSize.ToString());
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return DataTableToList(dt);

        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="PageIndex">开始索引 从1 开始</param>
        /// <param name="PageSize">每页大小</param>
        /// <returns>IList<TBL_CAMERA> </returns>
        public List<ZalbeNo.Model.TBL_CAMERA> QueryList2(int PageIndex, int PageSize, string strwhere, string OrgId, string is_content)
        {
            // Identical to the ordered QueryList overload except that no order by is added, so row
            // order, and with it which rows land on which page, is left to MySQL.
            int start = (PageIndex - 1) * PageSize;
            StringBuilder strSql = new StringBuilder();
            OrgId = MySql.Data.MySqlClient.MySqlHelper.EscapeString(OrgId ?? "");

            if (is_content == "1")
            {
                strSql.Append("select t.* FROM TBL_CAMERA t ,(select get_Org_child_list_OrgIds('" + OrgId + "') cids ) s ");
            }
            else
            {
                strSql.Append("SELECT t.* FROM TBL_CAMERA t ,(select get_Org_child_Dept_list('" + OrgId + "') cids ) s ");
            }
            if (strwhere != null && strwhere != "")
            {
                strSql.Append(" where " + strwhere);
            }
            strSql.Append(" limit " + start.ToString() + ", " + PageSize.ToString());
            DataTable dt = MySqlHelper.QueryTable(strSql.ToString());
            return DataTableToList(dt);

        }



        /// <summary>
        /// DataTable 转实体集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private List<ZalbeNo.Model.TBL_CAMERA> DataTableToList(DataTable dt)
        {
            // Converts every row in table order through DataRowToModel; an empty table gives an
            // empty list, never null.
            List<ZalbeNo.Model.TBL_CAMERA> modelList = new List<ZalbeNo.Model.TBL_CAMERA>();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    modelList.Add(DataRowToModel(row));
                }
            }
            return modelList;
        }
    }
}
