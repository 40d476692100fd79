/*
 * Every property of this serializable holder is a string, including numbered pairs such as STA1
 * and STA2, ACHIEVEMENT1 and ACHIEVEMENT2, and AGE1 and AGE2; nothing is parsed or checked.
 */
using System;
namespace ZalbeNo.Model.TRAIN
{
	/// <summary>
	/// T_SUBJECTGRADESTANDARD
	/// </summary>
	[Serializable]
	public partial class T_SUBJECTGRADESTANDARD
	{
		public T_SUBJECTGRADESTANDARD()
		{}
		public string ID { get; set; }
		public string NAME { get; set; }
		public string DESCRIPTION { get; set; }
		/// <summary>
		/// GENDER is free text, and no set of allowed values is enforced.
		/// </summary>
		public string GENDER { get; set; }
		public string SUBJECTID { get; set; }
		public string GRADESTANDARD { get; set; }
		public string UNITOFMEASUREMEN { get; set; }
		public string REMARK { get; set; }
		public string EXTENDONE { get; set; }
		public string EXTENDTWO { get; set; }
		public string EXTENDTHREE { get; set; }
		public string EXTENDFORE { get; set; }
		public string EXTENDFIVE { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
		public string SUBJECTNAME { get; set; }
		public string STA1 { get; set; }
		public string STA2 { get; set; }
		public string STASYS1 { get; set; }
		public string STASYS2 { get; set; }
		public string ACHIEVEMENT1 { get; set; }
		public string ACHIEVEMENT2 { get; set; }
		/// <summary>
		/// AGE1 and AGE2 are strings, so ordinal comparison misorders them ("9" sorts after "10");
		/// callers must parse them before numeric comparison, and nothing here keeps AGE1 below
		/// AGE2.
		/// </summary>
		public string AGE1 { get; set; }
		public string AGE2 { get; set; }
	}
}
