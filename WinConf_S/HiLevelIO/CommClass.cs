using System;
using System.IO.Ports;

namespace HiLevelIO
{
	/// <summary>
	/// Тип соединения с АТС.
	/// </summary>
	public enum TypeOfConnect
	{
		directConnection
	}

	/// <summary>
	/// Класс работы с COM-портом (8 бит данных, без четности, один стоповый бит).
	/// </summary>
	public class CommClass
	{
		public enum COMSpeed
		{
			s19200,
			s33600
		}

		public enum Kiddy
		{
			kiddyNone
		}

		public SerialPort port;

		public CommClass(string portName, COMSpeed speed)
		{
			// Any speed other than s33600 opens at 19200.
			port = new SerialPort(portName, speed == COMSpeed.s33600 ? 33600 : 19200, Parity.None, 8, StopBits.One);
			// Applies to every ReadByte, so a silent station fails after this timeout instead of
			// blocking.
			port.ReadTimeout = OtherFunc.C_IO_CONST.GET_BYTE_TOUT;
			// The port is opened here; a missing or busy port throws from the constructor.
			port.Open();
		}

		/// <summary>
		/// Сброс данных, ожидающих в буферах приема и передачи
		/// </summary>
		public void Purge()
		{
			port.DiscardInBuffer();
			port.DiscardOutBuffer();
		}

		/// <summary>
		/// Выталкивание записанных данных в порт
		/// </summary>
		public void Flush()
		{
			port.BaseStream.Flush();
		}
	}
}
