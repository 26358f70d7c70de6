/*
 * Base class for peripherals that keep input and output byte buffers. WriteData copies into the
 * input buffer only the bytes that differ from what is stored. It raises DataChanged once per
 * changed byte, then one PropertyChanged for "InputData" if anything changed. Subclasses must
 * allocate m_inputData; until they do, writes are ignored.
 */
using System;
using System.ComponentModel;

namespace EngineRoom.Devices
{
	public abstract class AbstractPeripheral : IPeripheral, INotifyPropertyChanged
	{
		public abstract string DeviceID { get; }

		public abstract string DeviceType { get; }

		public abstract void Update();
		/// <summary>
		/// Goes through WriteData, so a single byte gets the same change detection and events.
		/// </summary>
		public virtual void WriteByte(int offset, byte value)
		{
			WriteData(offset, new byte[] { value });
		}

		public virtual void WriteData(int offset, byte[] data)
		{
			if (m_inputData != null && data != null)
			{
				bool dataChanged = false;
				// There is no bounds check, so offset + data.Length must not exceed
				// m_inputData.Length. For example, writing {5,7} at offset 2 over stored {…,5,0}
				// changes only index 3 and raises one DataChanged with offset 3.
				for (int i = 0; i < data.Length; i++)
				{
					if (data[i] != m_inputData[offset + i])
					{
						dataChanged = true;
						m_inputData[offset + i] = data[i];
						RaiseDataChanged(DataChangedEventArgs.DataTypeEnum.INPUT, offset + i);
					}
				}
				if (dataChanged)				
					RaisePropertyChanged("InputData");
			}
		}

		protected byte[] m_inputData = null;
		public byte[] InputData
		{
			get { return m_inputData; }
		}

		protected byte[] m_outputData = null;
		public byte[] OutputData
		{
			get { return m_outputData; }
		}

		#region IPeripheral Members

		public event EventHandler<DataChangedEventArgs> DataChanged;

		protected void RaiseDataChanged(DataChangedEventArgs.DataTypeEnum dataType, int offset)
		{
			if (DataChanged != null)
			{
				DataChanged(this, new DataChangedEventArgs(dataType, offset));
			}
		}

		#endregion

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
