/*
 * Reads and writes the sign-in and sign-out rows of tbl_diay_sign through MySqlHelper. Queyr
 * builds a parameterized SELECT from whichever filter fields of the passed object are set and maps
 * each row with DataRowToModel, and QueyrObj takes the first of those results. SaveDB first calls
 * Queyr with only ORG_ID and SIGN_DATE to choose between an UPDATE and an INSERT, so that pair
 * acts as the record's key.
 */
using ZalbeNo.Common;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 日程签到签出数据服务
    /// </summary>
    public class DiaySignDAL : DiaySignIDAL
    {
        private void DataRowToModel(TBL_DIAY_SIGN model, DataRow dr)
        {
            // A DBNull column becomes an empty string, because DBNull's ToString returns an empty
            // string.
            model.USERS_UID = dr["USERS_UID"]?.ToString() ?? "";
            model.createtime = dr["createtime"]?.ToString() ?? "";
            model.EMP_NAME = dr["EMP_NAME"]?.ToString() ?? "";
            // An ID that does not parse as an Int32, including a null one, leaves ID at 0 because
            // TryParse sets the out value to 0 on failure.
            Int32.TryParse((dr["ID"]?.ToString() ?? ""), out Int32 iv);
            model.ID =iv;
            model.ORG_ID = dr["ORG_ID"]?.ToString() ?? "";
            model.SIGN_DATE = dr["SIGN_DATE"]?.ToString() ?? "";
            // The image is assigned only when the column is non-null and its text is non-empty, so
            // a null image leaves SIGN_IMG as the model already had it. Otherwise the value is
            // cast to byte[], so the column must come back as binary data.
            if (dr["SIGN_IMG"] != null && dr["SIGN_IMG"].ToString() != "")
            {
                model.SIGN_IMG = (byte[])dr["SIGN_IMG"];
            }
            model.updatetime = dr["updatetime"]?.ToString() ?? "";


        }

        /// <summary>
        /// 查询签到签出记录
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public List<TBL_DIAY_SIGN> Queyr(TBL_DIAY_SIGN dto)
        {

            if (dto == null)
            {
                return new List<TBL_DIAY_SIGN>();
            }

            TBL_DIAY_SIGN model = null;
            // The 1=1 lets each optional filter below be appended as " and ..." without tracking
            // which one comes first. With no filter set, every row is returned; with ID 5 and
            // ORG_ID set, the text ends "where 1=1 and ID= @ID and ORG_ID= @ORG_ID".
            string sql = "select * from tbl_diay_sign where 1=1 ";
            List<MySqlParameter> paras = new List<MySqlParameter>();
            if (!string.IsNullOrWhiteSpace(dto.EMP_NAME))
            {
                sql += $" and  EMP_NAME= @EMP_NAME ";
                paras.Add(new MySqlParameter("@EMP_NAME", dto.EMP_NAME));
            }
            // Only a positive ID filters, so 0, the int default, means any ID.
            if (dto.ID > 0)
            {
                sql += $" and  ID= @ID ";
                paras.Add(new MySqlParameter("@ID", dto.ID));
            }
            if (!string.IsNullOrWhiteSpace(dto.ORG_ID))
            {
                sql += $" and  ORG_ID= @ORG_ID ";
                paras.Add(new MySqlParameter("@ORG_ID", dto.ORG_ID));
            }
            if (!string.IsNullOrWhiteSpace(dto.SIGN_DATE))
            {
                sql += $" and  SIGN_DATE= @SIGN_DATE ";
                paras.Add(new MySqlParameter("@SIGN_DATE", dto.SIGN_DATE));
            }
            if (!string.IsNullOrWhiteSpace(dto.USERS_UID))
            {
                sql += $" and  USERS_UID= @USERS_UID ";
                paras.Add(new MySqlParameter("@USERS_UID", dto.USERS_UID));
            }
          
            MySqlParameter[] parameters = paras.ToArray();
            DataTable dt = MySqlHelper.QueryTable(sql, parameters);
            List<TBL_DIAY_SIGN> modelList = new List<TBL_DIAY_SIGN>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                model = new TBL_DIAY_SIGN();
                DataRowToModel(model, dt.Rows[i]);
                modelList.Add(model);
            }
            return modelList;
        }
    
        /// <summary>
        /// 读取单条签到签出记录
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public TBL_DIAY_SIGN QueyrObj(TBL_DIAY_SIGN dto)
        {
            // Returns null when nothing matches or dto is null. With several matches, the row that
            // comes first in the query's result order is taken.
            return Queyr(dto).FirstOrDefault();
        }

        public bool SaveDB(TBL_DIAY_SIGN model)
        {
            try
            {
                string strsql = "";
                List<MySqlParameter> paras = new List<MySqlParameter>();
                // Queyr drops blank values, so this check narrows only on the key fields that are
                // actually set.
                List<TBL_DIAY_SIGN> exist = Queyr(new TBL_DIAY_SIGN { ORG_ID = model.ORG_ID, SIGN_DATE = model.SIGN_DATE });
                if (exist.Count > 0)
                {
                    // The update rewrites every row sharing ORG_ID and SIGN_DATE, keeps
                    // createtime, and stamps updatetime with the server's now().
                    strsql = $" update tbl_diay_sign set SIGN_IMG=@SIGN_IMG,EMP_NAME=@EMP_NAME,USERS_UID=@USERS_UID,updatetime=now()  where ORG_ID=@ORG_ID and SIGN_DATE=@SIGN_DATE  ";
                    paras.Add(new MySqlParameter("@USERS_UID", model.USERS_UID));
                    paras.Add(new MySqlParameter("@EMP_NAME", model.EMP_NAME));
                    paras.Add(new MySqlParameter("@ORG_ID", model.ORG_ID));
                    paras.Add(new MySqlParameter("@SIGN_DATE", model.SIGN_DATE));
                    paras.Add(new MySqlParameter("@SIGN_IMG", model.SIGN_IMG));
                }
                else
                {
                    strsql = $" insert into tbl_diay_sign (USERS_UID,EMP_NAME,ORG_ID,SIGN_DATE,SIGN_IMG,createtime,updatetime)  values (@USERS_UID,@EMP_NAME,@ORG_ID,@SIGN_DATE,@SIGN_IMG,now(),now()) ";
                    paras.Add(new MySqlParameter("@USERS_UID", model.USERS_UID));
                    paras.Add(new MySqlParameter("@EMP_NAME", model.EMP_NAME));
                    paras.Add(new MySqlParameter("@ORG_ID", model.ORG_ID));
                    paras.Add(new MySqlParameter("@SIGN_DATE", model.SIGN_DATE));
                    paras.Add(new MySqlParameter("@SIGN_IMG", model.SIGN_IMG));

                }
                MySqlParameter[] parameters = paras.ToArray();
                // Returns true only when at least one row is reported as changed. Any exception is
                // swallowed and reported as false, including one from a null model at the lookup
                // above.
                var rows = MySqlHelper.ExecuteSql(strsql, parameters);
                if (rows > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            

           
        }
    }
}
