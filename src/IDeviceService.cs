/*
 * Read-only access to the registered devices, implemented by DeviceService.
 */
using System.Collections.Generic;

namespace EngineRoom.Devices
{
	public interface IDeviceService
	{
		IEnumerable<IDevice> Devices { get; }
	}
}
