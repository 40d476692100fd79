/*
 * Declares one query: a DataSet for a car number.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_HANDOVER_EQUIP
	/// </summary>
	public interface IFIRE_HANDOVER_EQUIP
	{
		DataSet GetHandoverDataset(string car_num);
	}
}
