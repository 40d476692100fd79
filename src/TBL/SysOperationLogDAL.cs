/*
 * Writes one operation-log record into a table chosen by the current month, creating that table
 * first if the database lacks it. Add checks information_schema for the month's table and runs a
 * CREATE TABLE script when the count is zero. If that check or the creation throws, it uses the
 * fixed table tbl_sys_operation_log instead. It then inserts the model's request, client and user
 * fields with a new GUID key and the server's current time. When the insert fails it writes the
 * error through MyLogHelper and returns false instead of throwing.
 */
using ZalbeNo.Common;
using ZalbeNo.IDAL.TBL;
using ZalbeNo.Model.TBL;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Text;
using MySqlHelper = ZalbeNo.Common.MySqlHelper;

namespace ZalbeNo.OracleDAL.TBL
{
    /// <summary>
    /// 操作日志数据库访问数据
    /// </summary>
    public class SysOperationLogDAL : SysOperationLogIDAL
    {
        /// <summary>
        /// The table lookup and the insert both run on every call. The month in the table name
        /// comes from this process's local clock, through the yyyy_MM format (four-digit year,
        /// underscore, two-digit month), while createtime comes from the database server.
        /// </summary>
        public bool Add(Tbl_Sys_Operation_Log_Model model)
        {
            try
            {

                //创建以月为单位的表格来存放日志数据
                var nowTime = DateTime.Now;
                //获取当前年月
                string tableName = "tbl_sys_operation_log_" + nowTime.ToString("yyyy_MM");
                // This inner try covers only the existence check and the CREATE TABLE, so a
                // failure there changes the target table instead of abandoning the insert.
                try
                {
                    //判断是否存在，如果不存在则创建本月表格
                    string sqlstring = " SELECT count(1) from information_schema.`TABLES` WHERE table_schema=database() and table_name='" + tableName + "' ";
                    DataTable dt = MySqlHelper.QueryTable(sqlstring);
                    int count = 0;
                    // Concatenating with the empty string turns the cell into text even when it is
                    // DBNull, and a failed TryParse leaves count at 0, so an unreadable result is
                    // treated as a missing table; an empty result throws at Rows[0] and leads to
                    // the fallback table.
                    var tempObj = dt.Rows[0][0] + "";
                    Int32.TryParse(tempObj, out count);
                    //当count为0的话，表示该表不存在
                    if (count == 0)
                    {
                        //创建表格脚本
                        string excuteSqlstring = @" CREATE TABLE `" + tableName + @"`  (
                          `ID` varchar(100) CHARACTER SET utf8 COLLATE utf8_general_ci NOT NULL COMMENT '信息ID',
                          `Client_IP` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '客户端IP',
                          `Browser` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '浏览器',
                          `Browser_VerSion` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '浏览器版本',
                          `Browser_Type` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '浏览器类型',
                          `System_Type` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '客户端操作系统',
                          `Browser_System_Str` varchar(1024) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '浏览器类型和版',
                          `Client_Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '客户端计算机名',
                          `Headers_Str` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL COMMENT '客户端发送的所有HTTP标头，前缀HTTP',
                          `Headers_Str1` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL COMMENT '客户端发送的所有HTTP标头,其结果和客户端发送时一样，没有前缀HTTP_',
                          `Url_Str` varchar(1024) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '请求路径',
                          `Url_Parameter` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL COMMENT '请求参数字符串',
                          `Url_Form` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL COMMENT '请求参数Form参数字符拼接',
                          `Post_Parameter` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL COMMENT 'Post提交请求',
                          `createtime` timestamp(6) NULL DEFAULT CURRENT_TIMESTAMP(6) COMMENT '信息创建时间',
                          `Info_Type` varchar(50) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '信息类型：0、查询；1、新增；2、修改；3、删除；4、异常信息；5、其他',
                          `Info_Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '信息操作名称',
                          `User_Uid` varchar(100) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '登录用户账号',
                          `Info_Msg` text CHARACTER SET utf8 COLLATE utf8_general_ci NULL COMMENT '操作内容',
                          `Org_ID` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '组织机构ID',
                          `Org_Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '组织机构名称',
                          `User_Name` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '人员名称',
                          `UserMobile` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '手机号',
                          `roles` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '角色',
                          `Action_Str` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '请求方法名',
                          `UUID_Str` varchar(255) CHARACTER SET utf8 COLLATE utf8_general_ci NULL DEFAULT NULL COMMENT '客户端UUID数据',
                          PRIMARY KEY (`ID`) USING BTREE,
                          INDEX `operation_log_time_Index`(`createtime`) USING BTREE,
                          INDEX `Log_Info_Name_Index`(`Info_Name`) USING BTREE
                        ) ENGINE = InnoDB CHARACTER SET = utf8 COLLATE = utf8_general_ci ROW_FORMAT = Dynamic; ";
                        // The new table holds the columns the insert below uses, with ID as
                        // primary key and indexes on createtime and Info_Name. If two calls both
                        // see count 0, the second CREATE TABLE fails because the table exists, and
                        // that call uses the fixed table.
                        MySqlHelper.Execute(excuteSqlstring);
                    }
                }
                catch (Exception e)
                {
                    //出现异常，则正常插入日志表
                    tableName = " tbl_sys_operation_log ";
                    // The table name has just fallen back to tbl_sys_operation_log, which must
                    // already exist for the insert to succeed; the exception's full text is logged
                    // as an error under the path SysOperationLogInsDB.
                    string errStr = "系统日志记录数据库创建表格异常：" + e;
                    var logMo = new ZalbeNo.Common.LogInfoMo
                    {
                        message = errStr,
                        msgType = EnumLogMsgTypeEnum.error,
                        path = "SysOperationLogInsDB"
                    };
                    ZalbeNo.Common.MyLogHelper.WriteMsg(logMo);
                }
                StringBuilder strSql = new StringBuilder();
                // The key is a new GUID in the N format, 32 hex digits without hyphens, so no ID
                // is taken from the model.
                var sqlGuid = Guid.NewGuid().ToString("N");
                strSql.Append("insert into " + tableName + " (ID,Client_IP,Browser,Browser_VerSion,Browser_Type,System_Type,Browser_System_Str,Client_Name,Headers_Str,Headers_Str1,Url_Str,Url_Parameter,Url_Form,createtime,Info_Type,Info_Name,User_Uid,Info_Msg,Org_ID,Org_Name,User_Name,UserMobile,roles,Action_Str,Post_Parameter,UUID_Str)");
                strSql.Append("values");
                // createtime is set by now() on the database rather than bound as a parameter;
                // every other placeholder must stay in the same position as its column in the list
                // above.
                strSql.Append("(@ID,@Client_IP,@Browser,@Browser_VerSion,@Browser_Type,@System_Type,@Browser_System_Str,@Client_Name,@Headers_Str,@Headers_Str1,@Url_Str,@Url_Parameter,@Url_Form,now(),@Info_Type,@Info_Name,@User_Uid,@Info_Msg,@Org_ID,@Org_Name,@User_Name,@UserMobile,@roles,@Action_Str,@Post_Parameter,@UUID_Str)");
                // Client_IP has spaces and line breaks removed, with \r\n replaced before \n so a
                // CRLF break leaves no stray \r. A null Client_IP throws here and ends in the
                // outer catch, which returns false. All other fields are bound unchanged.
                MySqlParameter[] parameters = {
                    new MySqlParameter("@ID",sqlGuid),
                    new MySqlParameter("@Client_IP",model.Client_IP.Replace(" ", "").Replace("\r\n", "").Replace("\n", "")),
                    new MySqlParameter("@Browser",model.Browser),
                    new MySqlParameter("@Browser_VerSion",model.Browser_VerSion),
                    new MySqlParameter("@Browser_Type",model.Browser_Type),
                    new MySqlParameter("@System_Type",model.System_Type),
                    new MySqlParameter("@Browser_System_Str",model.Browser_System_Str),
                    new MySqlParameter("@Client_Name",model.Client_Name),
                    new MySqlParameter("@Headers_Str",model.Headers_Str),
                    new MySqlParameter("@Headers_Str1",model.Headers_Str1),
                    new MySqlParameter("@Url_Str",model.Url_Str),
                    new MySqlParameter("@Url_Parameter",model.Url_Parameter),
                    new MySqlParameter("@Url_Form",model.Url_Form),
                    new MySqlParameter("@Info_Type",model.Info_Type),
                    new MySqlParameter("@Info_Name",model.Info_Name),
                    new MySqlParameter("@User_Uid",model.User_Uid),
                    new MySqlParameter("@Info_Msg",model.Info_Msg),
                    new MySqlParameter("@Org_ID",model.Org_ID),
                    new MySqlParameter("@Org_Name",model.Org_Name),
                    new MySqlParameter("@User_Name",model.User_Name),
                    new MySqlParameter("@UserMobile",model.UserMobile),
                    new MySqlParameter("@roles",model.roles),
                    new MySqlParameter("@Action_Str",model.Action_Str),
                    new MySqlParameter("@Post_Parameter",model.Post_Parameter),
                    new MySqlParameter("@UUID_Str",model.UUID_Str)
                };
                int rows = MySqlHelper.ExecuteSql(strSql.ToString(), parameters);
                // True only when the insert affected at least one row.
                if (rows > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any failure outside the inner try, including a failed insert, is logged with its
                // full exception text, and the method then falls through to return false.
                string errStr = "系统日志记录数据库插入异常：" + e;
                var logMo = new ZalbeNo.Common.LogInfoMo
                {
                    message = errStr,
                    msgType = EnumLogMsgTypeEnum.error,
                    path = "SysOperationLogInsDB"
                };
                ZalbeNo.Common.MyLogHelper.WriteMsg(logMo);
            }
            return false;
        }
    }
}
