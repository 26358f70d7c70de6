using System;
using System.ComponentModel;

namespace EngineRoom.Devices
{
	public interface IPeripheral : INotifyPropertyChanged
	{
		/// <summary>
		/// The device identifier. e.g. "AN1"
		/// </summary>
		string DeviceID { get; }

		/// <summary>
		/// The device type. e.g. "AnalogIn"
		/// </summary>
		string DeviceType { get; }

		/// <summary>
		/// Return a byte array of the updated input channel data (read).
		/// </summary>
		byte[] InputData { get; }	// note return an array as opposed to indexed accessors for performance reasons.
		/// <summary>
		/// Byte buffer for the output channel data.
		/// </summary>
		byte[] OutputData { get; }

		/// <summary>
		/// Writes a byte to the specified offset
		/// </summary>
		void WriteByte(int offset, byte value);

		/// <summary>
		/// Writes the data to the specified offset.
		/// </summary>
		void WriteData(int offset, byte[] data);

		/// <summary>
		/// Refreshes the peripheral's state.
		/// </summary>
		void Update();

		/// <summary>
		/// Event raised when a value gets changed.
		/// </summary>
		event EventHandler<DataChangedEventArgs> DataChanged;
	}

}
