/*
 * Keeps devices keyed by name and polls them on a DispatcherTimer. Each tick calls Update on every
 * registered device, on the dispatcher thread. The tick period comes from Settings.UpdateInterval
 * in seconds. It is reapplied whenever that setting raises PropertyChanged, and the timer is
 * disabled on unload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Threading;

using EngineRoom.Services;

namespace EngineRoom.Devices
{
	public class DeviceService : AbstractService, IDeviceService
	{
		public DeviceSettings Settings { get; set; }

		private DispatcherTimer m_timer = new DispatcherTimer();
		private Dictionary<string, IDevice> m_devices = new Dictionary<string, IDevice>();

		public DeviceService()
		{
			this.Settings = new DeviceSettings();
			this.m_timer.IsEnabled = false;
			this.m_timer.Tick += new EventHandler(OnUpdateDeviceInterval);				
			// The default setting is "0.0", so polling stays off until a positive interval is set.
			SetUpdateInterval(this.Settings.UpdateInterval);
			this.Settings.PropertyChanged += new PropertyChangedEventHandler(OnSettingChanged);
		}

		#region Event Handlers

		private void OnSettingChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "UpdateInterval")
			{
				SetUpdateInterval(this.Settings.UpdateInterval);
			}
			else if(e.PropertyName == "CommunicationPort")
			{
			}
		}

		#endregion

		#region IDeviceService Members

		public IEnumerable<IDevice> Devices
		{
			get { return m_devices.Values; }
		}

		public void RegisterDevice(IDevice device)
		{
			// Dictionary.Add throws ArgumentException if a device with the same Name is already
			// registered.
			m_devices.Add(device.Name, device);
		}

		public IDevice GetDevice(string deviceName)
		{
			IDevice device = null;
			// Returns null when no device has that name.
			m_devices.TryGetValue(deviceName, out device);
			return device;
		}

		#endregion

		#region IService Members

		public override bool OnServiceLoad()
		{
			return base.OnServiceLoad();
		}

		public override bool OnServiceUnload()
		{
			this.m_timer.IsEnabled = false;
			return base.OnServiceUnload();
		}

		/// <summary>
		/// Updates the state of all the loaded devices.
		/// </summary>
		public void UpdateDevices()
		{
			foreach (IDevice device in Devices)
			{
				device.Update();
			}
		}
		#endregion

		#region Device Polling


		/// <summary>
		/// Stops any running timer first, so a new interval replaces the old one. A value of 0 or
		/// less leaves polling off, while 0.5 ticks every 500 ms.
		/// </summary>
		public void SetUpdateInterval(double interval)
		{
			if(this.m_timer.IsEnabled)
				this.m_timer.Stop();
			if(interval > 0)
			{
				this.m_timer.Interval = TimeSpan.FromSeconds(interval);
				this.m_timer.Start();
			}
		}

		private void OnUpdateDeviceInterval(object sender, EventArgs e)
		{
			UpdateDevices();
		}
		#endregion
	}
}
