using System.Collections.Generic;
using System.ComponentModel;

namespace EngineRoom.Settings
{
	/// <summary>
	/// Holds each setting's string value by key, in memory, and raises PropertyChanged with the
	/// setting's name when its value changes.
	/// </summary>
	public class SettingSheet : INotifyPropertyChanged
	{
		private Dictionary<string, string> m_names = new Dictionary<string, string>();
		private Dictionary<string, string> m_values = new Dictionary<string, string>();

		/// <summary>
		/// Adds a setting named name under key, starting from defaultValue.
		/// </summary>
		protected void AddSetting(string name, string key, string defaultValue)
		{
			this.m_names.Add(key, name);
			this.m_values.Add(key, defaultValue);
		}

		/// <summary>
		/// Returns the value stored under key.
		/// </summary>
		public string Get(string key)
		{
			return this.m_values[key];
		}

		/// <summary>
		/// Stores value under key and reports the setting's name if the value changed.
		/// </summary>
		public void Set(string key, string value)
		{
			if (this.m_values[key] != value)
			{
				this.m_values[key] = value;
				RaisePropertyChanged(this.m_names[key]);
			}
		}

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
	}
}
