using System;
using System.Linq;
using System.Windows.Threading;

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

		/// <summary>
		/// Pushes a nested dispatcher frame that a one-shot timer ends after the given seconds, so
		/// that dispatcher timers started on this thread can tick in the meantime.
		/// </summary>
		private static void RunDispatcher(double seconds)
		{
			DispatcherFrame frame = new DispatcherFrame();
			DispatcherTimer stop = new DispatcherTimer { Interval = TimeSpan.FromSeconds(seconds) };
			stop.Tick += (s, e) => { stop.Stop(); frame.Continue = false; };
			stop.Start();
			Dispatcher.PushFrame(frame);
		}

		private static int Updates(Board board)
		{
			// The counter starts at 0 and gains one per poll, so this byte is the poll count until
			// it wraps at 256.
			return board.Peripherals.First().InputData[0];
		}

		[Fact]
		public void PollingUpdatesEachDeviceEveryIntervalUntilUnload()
		{
			DeviceService service = new DeviceService();
			Board first = new Board("T3B11");
			Board second = new Board("T3B12");
			Assert.True(service.OnServiceLoad());
			service.RegisterDevice(first);
			service.RegisterDevice(second);

			service.Settings.UpdateInterval = 0.5;
			RunDispatcher(2.2);
			int updates = Updates(first);
			// At 0.5 s over 2.2 s about four polls fit, and the range 3 to 6 allows for timer
			// jitter.
			Assert.InRange(updates, 3, 6);
			Assert.Equal(updates, Updates(second));

			Assert.True(service.OnServiceUnload());
			RunDispatcher(1.2);
			// After unload no more polls arrive, so the count stays where it was.
			Assert.Equal(updates, Updates(first));
		}

		[Fact]
		public void UnparsableIntervalTurnsPollingOff()
		{
			DeviceService service = new DeviceService();
			Board board = new Board("T3B11");
			service.RegisterDevice(board);

			service.Settings.UpdateInterval = 0.5;
			// Text that fails to parse turns polling off, even though 0.5 was set first.
			service.Settings.Set("GeneralSettings.UpdateInterval", "soon");
			RunDispatcher(1.2);

			Assert.Equal(0, Updates(board));
		}
	}
}
