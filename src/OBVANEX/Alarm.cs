/*
 * Record of the alarm table that StatusPage matches against event codes it reads.
 */
namespace OBVANEX
{
	public class Alarm
	{
		public int EventCode { get; set; }

		public string Name { get; set; }

		public string Details { get; set; }
	}
}
