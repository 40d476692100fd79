/*
 * Declares data access for OA_KNOWLEDGEBASE entries: add, update, delete, counting, two
 * index-range page queries and two single-ID lookups that return a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZalbeNo.Model.OA;
namespace ZalbeNo.IDAL.OA
{
	/// <summary>
	/// IOA_KNOWLEDGEBASE
	/// </summary>
	public interface IOA_KNOWLEDGEBASE
	{
		bool Exists(string ID);
		bool Add(ZalbeNo.Model.OA.OA_KNOWLEDGEBASE model);
		bool Update(ZalbeNo.Model.OA.OA_KNOWLEDGEBASE model);
		bool Delete(string ID);
		bool DeleteList(string IDlist);
		ZalbeNo.Model.OA.OA_KNOWLEDGEBASE GetModel(string ID);
		ZalbeNo.Model.OA.OA_KNOWLEDGEBASE DataRowToModel(DataRow row);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		/// <summary>
		/// GetListByPage2 has the same parameter list as GetListByPage, so callers choose between
		/// them by name only, since overloading cannot tell them apart.
		/// </summary>
		DataSet GetListByPage2(string strWhere, string orderby, int startIndex, int endIndex);
		DataTable GetDataTableById(string ID);
		DataTable getArtContById(string id);
	}
}
