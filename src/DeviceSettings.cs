/*
 * Registers two SettingSheet entries, the port (default "COM1") and the polling interval (default
 * "0.0"), and exposes them as typed properties.
 */
using EngineRoom.Settings;

namespace EngineRoom.Devices
{
	public class DeviceSettings : SettingSheet 
	{
		public DeviceSettings()
		{
			AddSetting("CommunicationPort", m_communicationPortSetting, "COM1");
			AddSetting("UpdateInterval", m_updateIntervalSetting, "0.0");
		}

		public double UpdateInterval
		{
			get 
			{
				double val = 0;
				// Text that does not parse yields 0, which DeviceService treats as polling
				// disabled.
				double.TryParse(Get(m_updateIntervalSetting), out val);
				return val;
			}
			set
			{
				// ToString and TryParse both use the current culture, so the stored text is read
				// back with the same format.
				Set(m_updateIntervalSetting, value.ToString());
			}
		}

		public string CommunicationPort
		{
			get
			{
				return Get(m_communicationPortSetting);
			}
			set
			{
				Set(m_communicationPortSetting, value);
			}
		}

		private static string m_communicationPortSetting = "GeneralSettings.CommPort";
		private static string m_updateIntervalSetting = "GeneralSettings.UpdateInterval";
	}
}
