/*
 * Declares basic data access for OA_NOTICE records: existence check, add, update, delete by ID or
 * ID list, single lookup, row mapping, filtered list and count.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_NOTICE
	/// </summary>
	public interface IOA_NOTICE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_NOTICE model);
		bool Update(ZalbeNo.Model.OA.OA_NOTICE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_NOTICE GetModel(string ID);
		ZalbeNo.Model.OA.OA_NOTICE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
	}
}
