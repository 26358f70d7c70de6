/*
 * Checks DeviceSettings defaults of COM1 and 0, and that each change raises PropertyChanged with
 * the property's name.
 */
using System.Collections.Generic;

using Xunit;

namespace EngineRoom.Devices.Tests
{
	public class DeviceSettingsTests
	{
		[Fact]
		public void ChangesRaiseTheSettingsName()
		{
			DeviceSettings settings = new DeviceSettings();
			List<string> changed = new List<string>();
			settings.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

			Assert.Equal("COM1", settings.CommunicationPort);
			Assert.Equal(0, settings.UpdateInterval);

			settings.CommunicationPort = "COM2";
			settings.UpdateInterval = 0.5;
			// Setting the same port again raises nothing, because the sheet reports only changed
			// values.
			settings.CommunicationPort = "COM2";

			Assert.Equal(new[] { "CommunicationPort", "UpdateInterval" }, changed);
			Assert.Equal("COM2", settings.CommunicationPort);
			Assert.Equal(0.5, settings.UpdateInterval);
		}
	}
}
