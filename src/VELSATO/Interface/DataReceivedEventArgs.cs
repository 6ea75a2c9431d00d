/*
 * Read-only event data for a receive: the expected and actual byte counts, the received bytes, and
 * whether a timeout occurred. The constructor stores the array reference as given, so later
 * changes to that array show through Data.
 */
using System;
using System.IO.Ports;

namespace VELSATO.Interface
{
	public class DataReceivedEventArgs : EventArgs
	{
		private int _BytesToReceive;
		private int _BytesReceived;
		private byte[] _Data;
		private bool _TimeoutOccured;

		public int BytesToReceive { get { return _BytesToReceive; } }
		public int BytesReceived { get { return _BytesReceived; } }
		public byte[] Data { get { return _Data; } }
		public bool TimeoutOccured { get { return _TimeoutOccured; } }

		public DataReceivedEventArgs(int iBytesToReceive, int iBytesReceived, byte[] bData, bool bTimeoutOccured)
			:
		base()
		{
			_BytesReceived=iBytesReceived;
			_BytesToReceive=iBytesToReceive;
			_Data=bData;
			_TimeoutOccured=bTimeoutOccured;
		}
	}
}
