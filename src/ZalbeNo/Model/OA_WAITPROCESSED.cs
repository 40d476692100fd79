/*
 * Serializable wrapper around a single string property, TASK_ID, which is null until assigned.
 */
using System;
namespace ZalbeNo.Model
{
	/// <summary>
	/// OA_WAITPROCESSED
	/// </summary>
	[Serializable]
	public partial class OA_WAITPROCESSED
	{
		public OA_WAITPROCESSED()
		{}
		public string TASK_ID { get; set; }
	}
}
