/*
 * Declares a list query, a single-object query and a save for TBL_DIAY_SIGN, each taking a model
 * as its input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZalbeNo.Model.TBL;
namespace ZalbeNo.IDAL.TBL
{
	public interface DiaySignIDAL
	{
		List<TBL_DIAY_SIGN> Queyr(TBL_DIAY_SIGN dto);
		TBL_DIAY_SIGN QueyrObj(TBL_DIAY_SIGN dto);
		bool SaveDB(TBL_DIAY_SIGN model);
	}
}
