/*
 * Serializable holder of mostly strings, with ACHIEVEMENT as decimal and REPORTTIME as DateTime,
 * both non-nullable.
 */
using System;
namespace ZalbeNo.Model.TRAIN
{
	/// <summary>
	/// T_TRAININGSCORE
	/// </summary>
	[Serializable]
	public partial class T_TRAININGSCORE
	{
		public T_TRAININGSCORE()
		{}
		public string ID { get; set; }
		public string USERS_UID { get; set; }
		public string USERS_NAME { get; set; }
		public string SUBJECTID { get; set; }
		public string SUBJECTNAME { get; set; }
		/// <summary>
		/// TRAINIGDATE is a string, unlike REPORTTIME, so no date validation happens here.
		/// </summary>
		public string TRAINIGDATE { get; set; }
		public string TASKID { get; set; }
		public string TASKNAME { get; set; }
		public string RESULT { get; set; }
		/// <summary>
		/// As a non-nullable decimal, ACHIEVEMENT reads 0 on a fresh instance, so an unset score
		/// cannot be told apart from a real 0.
		/// </summary>
		public decimal ACHIEVEMENT { get; set; }
		public string REPORTPERSONID { get; set; }
		public string REPORTPERSONNAME { get; set; }
		/// <summary>
		/// REPORTTIME is non-nullable, so an unset value reads DateTime.MinValue rather than null.
		/// </summary>
		public DateTime REPORTTIME { get; set; }
		public string REMARK { get; set; }
		public string EXTENDONE { get; set; }
		public string EXTENDTWO { get; set; }
		public string EXTENDTHREE { get; set; }
		public string EXTENDFOUR { get; set; }
		public string EXTENDFIVE { get; set; }
		public string ORG_ID { get; set; }
		public string ORG_NAME { get; set; }
	}
}
