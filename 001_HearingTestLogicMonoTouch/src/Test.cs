/*
 * Database row for one test run; its auto-incremented Id is what each Score stores in TestId.
 */
using System;
using SQLite;

namespace HearingTestLogic_MonoTouch
{
	public class Test
	{
		public Test ()
		{
		}
		
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		[Indexed]
		public DateTime Time{get;set;}
		public string Title{get;set;}
		public bool RenamePrompted{get;set;}
	}
}
