// Stand-in for a microcontroller board on a serial port, which these machines lack: not the real
// device. It has one counter channel that counts up on every poll.
using System.Collections.Generic;
using System.Collections.ObjectModel;

using EngineRoom.Devices;

namespace Stubs
{
	/// <summary>
	/// Stand-in board with one counter channel.
	/// </summary>
	public class Board : IDevice
	{
		private List<IPeripheral> m_peripherals = new List<IPeripheral> { new Counter() };
		private ObservableCollection<PacketRecord> m_packets = new ObservableCollection<PacketRecord>();

		public Board(string name)
		{
			this.Name = name;
		}

		#region IDevice Members

		public string Name { get; private set; }

		public string Summary
		{
			get { return "Stand-in board with one counter channel"; }
		}

		public IEnumerable<IPeripheral> Peripherals
		{
			get { return m_peripherals; }
		}

		public ObservableCollection<PacketRecord> Packets
		{
			get { return m_packets; }
		}

		public bool Connect()
		{
			return true;
		}

		public void Disconnect()
		{
		}

		public void Update()
		{
			foreach (IPeripheral peripheral in m_peripherals)
			{
				peripheral.Update();
			}
		}

		#endregion
	}

	/// <summary>
	/// Counter channel: each Update writes its input byte plus one.
	/// </summary>
	public class Counter : AbstractPeripheral
	{
		public Counter()
		{
			m_inputData = new byte[1];
		}

		public override string DeviceID
		{
			get { return "CNT1"; }
		}

		public override string DeviceType
		{
			get { return "Counter"; }
		}

		public override void Update()
		{
			WriteByte(0, (byte)(m_inputData[0] + 1));
		}
	}
}
