using System;
using System.Windows.Threading;

using EngineRoom.Devices;
using Stubs;

namespace Example
{
	/// <summary>
	/// Polls two stand-in boards for about 5 s and prints each change of their counters.
	/// Usage: Example.exe [interval in seconds, default 1]
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			DeviceService service = new DeviceService();
			service.OnServiceLoad();
			service.RegisterDevice(new Board("T3B11"));
			service.RegisterDevice(new Board("T3B12"));
			foreach (string name in new[] { "T3B11", "T3B12" })
			{
				IDevice device = service.GetDevice(name);
				device.Connect();
				foreach (IPeripheral peripheral in device.Peripherals)
				{
					peripheral.DataChanged += (s, e) =>
						Console.WriteLine("{0} offset {1}: {2}", name, e.Offset, peripheral.InputData[e.Offset]);
				}
			}

			// Written as text through the sheet: text that fails to parse leaves polling off.
			service.Settings.Set("GeneralSettings.UpdateInterval", args.Length > 0 ? args[0] : "1");
			Console.WriteLine("Port {0}, interval {1} s", service.Settings.CommunicationPort, service.Settings.UpdateInterval);

			DispatcherFrame frame = new DispatcherFrame();
			DispatcherTimer stop = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
			stop.Tick += (s, e) => { stop.Stop(); frame.Continue = false; };
			stop.Start();
			Dispatcher.PushFrame(frame);

			service.OnServiceUnload();
			foreach (IDevice device in service.Devices)
			{
				device.Disconnect();
			}
		}
	}
}
