/*
 * Creates the rows that the fire-resource tests filter on. These are a top-level FIRE_ORG row
 * whose name is "Org " plus the city code, a TBL_SYS_AREA row for that code, and one dictionary
 * detail for each module code passed in. Every row is keyed to the organisation or the city, which
 * is how Dispose finds them again.
 */
using System;

namespace ZalbeNo.OracleDAL.Tests
{
    /// <summary>An organisation, a city and dictionary entries (value Code) of the test's own, removed by Dispose.</summary>
    public sealed class FireResourceData : IDisposable
    {
        public readonly string Org = Db.NewId();
        public readonly string City = Db.NewId().Substring(0, 10);
        public readonly string Code = Db.NewId().Substring(0, 2);

        public FireResourceData(params string[] modCodes)
        {
            Db.Run("insert into FIRE_ORG (ORG_ID, PID, ORG_NAME, TYPE) values ('" + Org + "','0','Org " + City + "','0')");
            Db.Run("insert into TBL_SYS_AREA (AREA_CODE, AREA_NAME) values ('" + City + "','City " + City + "')");
            foreach (string mod in modCodes)
            {
                Db.Run("insert into TBL_SYS_DICDETAIL (ID, MOD_CODE, DIC_VALUE, DIC_TEXT, DIC_FID) values ('" + Db.NewId() + "','" + mod + "','" + Code + "','" + mod + " text','" + Org + "')");
            }
        }

        /// <summary>
        /// This clause has no table alias; callers that query joined tables prefix it with t.
        /// </summary>
        public string Where => "ORG_ID='" + Org + "'";

        public void Dispose()
        {
            // Also removes any child organisation a test has added under Org.
            Db.Run("delete from FIRE_ORG where PID='" + Org + "' or ORG_ID='" + Org + "'");
            Db.Run("delete from TBL_SYS_AREA where AREA_CODE='" + City + "'");
            Db.Run("delete from TBL_SYS_DICDETAIL where DIC_FID='" + Org + "'");
        }
    }
}
