/*
 * Records two fire-patrol hazards under one freshly generated organisation ID through the
 * IFIRE_PATROL_DANGER implementation. It then moves one of them to a new state with update
 * details, and prints that organisation's hazards as JSON through CommonDAL.
 */
using System;
using ZalbeNo.IDAL;
using Hazard = ZalbeNo.Model.FIRE_PATROL_DANGER;
using ZalbeNo.OracleDAL;

// Plays the business layer's part: records two fire-patrol hazards, changes the state of one,
// and prints them as JSON.
class Program
{
    static void Main()
    {
        IFIRE_PATROL_DANGER hazards = new ZalbeNo.OracleDAL.FIRE_PATROL_DANGER();
        CommomIDAL common = new CommonDAL();
        // The "N" format gives 32 hex digits without hyphens. Both hazards share this value, so
        // the closing query's ORG_ID filter picks out this run's rows.
        string org = Guid.NewGuid().ToString("N");

        var exit = new Hazard { ID = Guid.NewGuid().ToString("N"), ORG_ID = org, TYPE = "4", A_DES = "fire exit blocked", STATE = "0", A_TIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
        var hydrant = new Hazard { ID = Guid.NewGuid().ToString("N"), ORG_ID = org, TYPE = "3", A_DES = "hydrant without pressure", STATE = "0", A_TIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
        hazards.Add(exit);
        hazards.Add(hydrant);

        // The new state and update fields are set on the object already passed to Add, so
        // UpdateState receives that same object carrying the changed values.
        exit.STATE = "1";
        exit.U_USERS_NAME = "duty officer";
        exit.U_DES = "exit cleared";
        hazards.UpdateState(exit);

        // The where argument also carries the order clause, so the hydrant (TYPE 3) is listed
        // before the blocked exit (TYPE 4).
        Console.WriteLine(common.GetJsonList("ID, TYPE, A_DES, STATE, U_DES", "FIRE_PATROL_DANGER", "ORG_ID = '" + org + "' order by TYPE"));
    }
}
