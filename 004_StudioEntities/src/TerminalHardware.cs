/*
 * One hardware item on a terminal, with its status text and its vendor and product id strings.
 */
namespace Studio.Entities
{
	public class TerminalHardware
	{
		public long TerminalId { get; set; }
		public int TerminalHardwareId { get; set; }
		public int HardwareId { get; set; }
		public string Status { get; set; }
		public string VendorID { get; set; }
		public string ProductID { get; set; }
	}
}
