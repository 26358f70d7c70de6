/*
 * One logged packet: its text and an Output flag giving its direction.
 */
namespace EngineRoom.Devices
{
	public class PacketRecord
	{
		public string Data { get; set; }
		public bool Output { get; set; }
	}
}
