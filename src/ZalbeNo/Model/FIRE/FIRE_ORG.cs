/*
 * Holds one record keyed by ORG_ID rather than ID, with no behaviour. Most members are strings,
 * but TYPE, SORT and CHILDSLENGTH are nullable decimals and three members are nullable ints, so
 * numeric fields mix two types. The _NAME members at the end sit beside PID, CITY, COUNTY,
 * CHARGELEADER, LEADER, A_PER and U_PER with no link the class keeps.
 */
using System;
namespace ZalbeNo.Model.FIRE
{
	/// <summary>
	/// FIRE_ORG
	/// </summary>
	[Serializable]
	public partial class FIRE_ORG
	{
		public FIRE_ORG()
		{}
		/// <summary>
		/// The key member here; many other classes in these files carry an ORG_ID string of their
		/// own.
		/// </summary>
		public string ORG_ID { get; set; }
		public string PID { get; set; }
		public string PIDS { get; set; }
		public string ORG_NO { get; set; }
		public string ORG_NAME { get; set; }
		public string ATTR { get; set; }
		public string ORG_LEVEL { get; set; }
		public string ORG_TYPE { get; set; }
		public string ADDR { get; set; }
		public string DES { get; set; }
		public string AFF { get; set; }
		public string CODE { get; set; }
		public string CONT { get; set; }
		public string PHONE { get; set; }
		public string LON { get; set; }
		public string LAT { get; set; }
		public string CITY { get; set; }
		public string COUNTY { get; set; }
		public string STATE { get; set; }
		public string A_PER { get; set; }
		public string A_TIME { get; set; }
		public string U_PER { get; set; }
		public string U_TIME { get; set; }
		public string EXTENDCODE1 { get; set; }
		public string EXTENDCODE2 { get; set; }
		public string EXTENDCODE3 { get; set; }
		public string EXTENDCODE4 { get; set; }
		public string EXTENDCODE5 { get; set; }
		public decimal? TYPE { get; set; }
		/// <summary>
		/// Nullable decimal, so a record with no value holds null rather than 0.
		/// </summary>
		public decimal? SORT { get; set; }
		public decimal? CHILDSLENGTH { get; set; }
		public string CHARGELEADER { get; set; }
		public string LEADER { get; set; }
		public string ALL_NUM { get; set; }
		public string INTRODUCTION { get; set; }
		public string ISORG { get; set; }
		/// <summary>
		/// int? rather than decimal?, unlike the three members above, so assigning between them
		/// needs a cast and a value with a fraction cannot be held.
		/// </summary>
		public int? INPREPARATION { get; set; }
		public int? ALTITUDE { get; set; }
		public int? UNITTRAININGTYPE { get; set; }
		public string CITY_NAME { get; set; }
		public string COUNTY_NAME { get; set; }
		public string PID_NAME { get; set; }
		public string CHARGELEADER_NAME { get; set; }
		public string LEADER_NAME { get; set; }
		public string A_PER_NAME { get; set; }
		public string U_PER_NAME { get; set; }
	}
}
