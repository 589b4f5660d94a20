/*
 * Database row for one finished frequency: its level, Hertz and pan, tied to a Test through
 * TestId.
 */
using System;
using SQLite;

namespace HearingTestLogic_MonoTouch
{
	public class Score
	{
		public Score ()
		{
		}
		
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }
		[Indexed]
		public int Pan { get; set; }
		public int dBLevel { get; set; }
		public int Hertz { get; set; }
		public int TestId { get; set; }
		public DateTime Time {get;set;}
	}
}
