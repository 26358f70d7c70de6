/*
 * Event data naming which buffer changed (input or output) and the index of the changed byte
 * within it.
 */
using System;
using System.Windows;

namespace EngineRoom.Devices
{
	public class DataChangedEventArgs : EventArgs
	{
		public enum DataTypeEnum
		{
			INPUT,
			OUTPUT,
		}

		private DataTypeEnum m_dataType;
		public DataTypeEnum DataType
		{
			get { return m_dataType; }
			set { m_dataType = value; }
		}
		private int m_offset;
		public int Offset
		{
			get { return m_offset; }
			set { m_offset = value; }
		}
		/// <summary>
		/// Offset is a byte index into the buffer named by dataType.
		/// </summary>
		public DataChangedEventArgs(DataTypeEnum dataType, int offset)
		{
			this.DataType = dataType;
			this.Offset = offset;
		}
	}
}
