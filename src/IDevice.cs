using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EngineRoom.Devices
{
	/// <summary>
	/// Provides a wrapper around a low level microcontroller device.
	/// </summary>
	/// <remarks>An IDevice normally represents a top level device that
	/// lower level peripherals.  Peripherals might include analog or digital
	/// channels, and perform simple functions like read and write values 
	/// directly.</remarks>
	public interface IDevice
	{
		/// <summary>
		/// The short name for the device.
		/// </summary>
		/// <remarks>This can be used to display the name in a compact form, such
		/// as for a panel header.  For example, "T3B11"</remarks>
		string Name { get; }

		/// <summary>
		/// A short blurb about the device that can be used for display to the user.
		/// </summary>
		string Summary { get; }

		/// <summary>
		/// The peripherals that are available on the device.
		/// </summary>
		IEnumerable<IPeripheral> Peripherals { get; }

		/// <summary>
		/// A list of packets, each marked as output or not.
		/// </summary>
		ObservableCollection<PacketRecord> Packets { get; }
		
		/// <summary>
		/// Connect to the device and ready it for communication.
		/// </summary>
		/// <returns>True if the connection can be initiated successfully, false
		/// otherwise.</returns>
		bool Connect();

		/// <summary>
		/// Disconnect from a previously connected device.
		/// </summary>
		void Disconnect();

		/// <summary>
		/// Updates the state of the device by polling its information
		/// and raising appropriate events to indicate new values are available (if any).
		/// </summary>
	    void Update();
	}
}
