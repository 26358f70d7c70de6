using System;
using System.Linq;

using Stubs;
using Xunit;

namespace EngineRoom.Devices.Tests
{
	public class DeviceServiceTests
	{
		[Fact]
		public void RegisteredDevicesAreFoundByName()
		{
			DeviceService service = new DeviceService();
			Board first = new Board("T3B11");
			Board second = new Board("T3B12");
			service.RegisterDevice(first);
			service.RegisterDevice(second);

			Assert.Same(first, service.GetDevice("T3B11"));
			Assert.Same(second, service.GetDevice("T3B12"));
			Assert.Equal(new[] { first, second }, service.Devices.OrderBy(d => d.Name));
		}

		[Fact]
		public void DuplicateNameThrowsAndUnknownNameGivesNull()
		{
			DeviceService service = new DeviceService();
			service.RegisterDevice(new Board("T3B11"));

			Assert.Throws<ArgumentException>(() => service.RegisterDevice(new Board("T3B11")));
			Assert.Null(service.GetDevice("T3B12"));
		}
	}
}
