/*
 * Reads the equipment handover records for one vehicle number from FIRE_HANDOVER_EQUIP,
 * URL-decoding the number before binding it as a query parameter.
 */
using System.Data;
using System.Text;
using System.Data.Common;
using MySql.Data.MySqlClient;
using ZalbeNo.IDAL;
using ZalbeNo.Common;//Please add references
namespace ZalbeNo.OracleDAL.FIRE
{
	/// <summary>
	/// 数据访问类:FIRE_HANDOVER_EQUIP
	/// </summary>
	public class FIRE_HANDOVER_EQUIP:ZalbeNo.IDAL.FIRE.IFIRE_HANDOVER_EQUIP
	{
		public FIRE_HANDOVER_EQUIP()
		{}
		#region  ExtensionMethod

		/// <summary>
		/// 车辆交接装备记录
		/// </summary>
		public DataSet GetHandoverDataset(string car_num)
		{
		    //js手动编码后，导至服务器自动解码，应反编码一次
		    string decodeStr = System.Web.HttpUtility.UrlDecode(car_num);


		    StringBuilder str = new StringBuilder();
		    str.Append("select HANDOVER_TIME,CAR_NUM,HANDOVER_PERSON,TAKEOVER_PERSON,HANDOVER_STATUS,STATUS_DESCRIBE,REMARKS");

            str.Append(" FROM FIRE_HANDOVER_EQUIP ");

            str.Append(" WHERE CAR_NUM = @CAR_NUM");
            MySqlParameter[] parameters = {
                    new MySqlParameter("@CAR_NUM", MySqlDbType.VarChar)};
            // The decoded text, not the raw argument, is bound. Text without escapes passes
            // through unchanged, except that UrlDecode turns '+' into a space.
            parameters[0].Value = decodeStr;

            return ZalbeNo.Common.MySqlHelper.Query(str.ToString(), parameters);
		}

		#endregion  ExtensionMethod
	}
}
