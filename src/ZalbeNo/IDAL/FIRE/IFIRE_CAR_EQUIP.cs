/*
 * Declares access to FIRE_CAR_EQUIP: a list for one ID, a filtered DataSet, bulk delete, add and
 * edit, and row mapping.
 */
using System.Data;
using System.Collections.Generic;
namespace ZalbeNo.IDAL.FIRE
{
	/// <summary>
	/// 接口层FIRE_CAR_EQUIP
	/// </summary>
	public interface IFIRE_CAR_EQUIP
	{
		DataSet QueryCarEquipList(string ID);
		DataSet GetList(string strWhere);
		bool DeleteList(string IDlist);
		bool EditCarEpu(ZalbeNo.Model.FIRE.FIRE_CAR_EQUIP model);
		bool AddCarEpu(ZalbeNo.Model.FIRE.FIRE_CAR_EQUIP model);
		ZalbeNo.Model.FIRE.FIRE_CAR_EQUIP DataRowToModel(DataRow row);
	}
}
