/*
 * Holds two freely settable integers, SenderIndex and PortCount, with no range checks.
 */
namespace SyveTra.GigabitSystem.UI
{
	public class SenderPortInfo
	{
		public int SenderIndex
		{
			get;set;
		}

		public int PortCount
		{
			get;set;
		}
	}
}
