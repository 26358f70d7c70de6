/*
 * Tests AbstractPeripheral's write methods through Channel, a minimal subclass that wraps a given
 * input buffer, recording its DataChanged and PropertyChanged events in order as text.
 */
using System;
using System.Collections.Generic;

using Xunit;

namespace EngineRoom.Devices.Tests
{
	public class PeripheralTests
	{
		private class Channel : AbstractPeripheral
		{
			public Channel(byte[] inputData) { m_inputData = inputData; }
			public override string DeviceID { get { return "AN1"; } }
			public override string DeviceType { get { return "AnalogIn"; } }
			public override void Update() { }
		}

		private static List<string> Record(Channel channel)
		{
			List<string> events = new List<string>();
			channel.DataChanged += (s, e) => events.Add(e.DataType + " " + e.Offset);
			channel.PropertyChanged += (s, e) => events.Add(e.PropertyName);
			return events;
		}

		[Fact]
		public void WritesRaiseOneEventPerChangedByte()
		{
			Channel channel = new Channel(new byte[4]);
			List<string> events = Record(channel);

			channel.WriteData(1, new byte[] { 7, 0, 9 });
			channel.WriteByte(0, 5);

			Assert.Equal(new byte[] { 5, 7, 0, 9 }, channel.InputData);
			// Writing 7, 0, 9 at offset 1 changes only bytes 1 and 3, since byte 2 was already 0.
			// Each write then raises one InputData change after its per-byte events.
			Assert.Equal(new[] { "INPUT 1", "INPUT 3", "InputData", "INPUT 0", "InputData" }, events);
		}

		[Fact]
		public void UnchangedOrNullWritesRaiseNothing()
		{
			Channel channel = new Channel(new byte[] { 1, 2 });
			List<string> events = Record(channel);
			channel.WriteData(0, new byte[] { 1, 2 });
			channel.WriteData(0, null);
			// With a null buffer, WriteByte does nothing rather than throw.
			new Channel(null).WriteByte(0, 1);

			Assert.Empty(events);
		}

		[Fact]
		public void WritePastTheBufferThrows()
		{
			Channel channel = new Channel(new byte[2]);

			// Offset 1 plus two bytes reaches index 2 of a two-byte buffer.
			Assert.Throws<IndexOutOfRangeException>(() => channel.WriteData(1, new byte[] { 1, 2 }));
		}
	}
}
