using System;
using System.IO.Ports;
using Types;

namespace HiLevelIO
{
	/// <summary>
	/// Ввод/вывод с АТС по протоколу VAS через COM-порт.
	/// Пакет: [длина][данные][контрольная сумма = младший байт суммы данных].
	/// </summary>
	public class TIOClass
	{
		public CommClass syncComm;
		public bool comOpen;

		private const byte EMPTY_ANSWER = 0xFF;

		/// <summary>
		/// Открытие порта по имени (COM1 или путь к устройству)
		/// </summary>
		public void Initialize(string port, CommClass.COMSpeed speed, TypeOfConnect typeOfConnect, CommClass.Kiddy kiddy)
		{
			// Releases the previous port first so the same name can be reopened; if opening
			// throws, syncComm stays null and comOpen stays false.
			Close();
			syncComm = new CommClass(port, speed);
			comOpen = true;
		}

		public void Close()
		{
			if (syncComm != null)
			{
				syncComm.port.Close();
				syncComm = null;
			}
			comOpen = false;
		}

		public void Write(byte[] arr)
		{
			// Before Initialize syncComm is null and this throws NullReferenceException.
			syncComm.port.Write(arr, 0, arr.Length);
		}

		/// <summary>
		/// Проверка связи: посылаем 0xFF, ждем в ответ 0xFF
		/// </summary>
		public bool PingComm_VAS()
		{
			// A write failure is not caught here; only read failures turn into false.
			Write(new byte[] { EMPTY_ANSWER });
			return Read_VAS_EmptyPacket();
		}

		/// <summary>
		/// Чтение пакета АТС, возвращает данные пакета
		/// </summary>
		public byte[] Read_VAS_ByteArr()
		{
			// The length byte allows 0 to 255 data bytes; an empty packet is followed only by a
			// checksum of 0.
			byte[] arr = new byte[ReadByte()];
			byte sum = 0;
			for (int i = 0; i < arr.Length; i++)
			{
				arr[i] = ReadByte();
				// The byte sum wraps modulo 256: data 0x80, 0x90 give checksum 0x10.
				sum += arr[i];
			}
			if (ReadByte() != sum)
				throw new Exception("Ошибка контрольной суммы пакета АТС.");
			return arr;
		}

		/// <summary>
		/// Чтение пустого ответа АТС (0xFF)
		/// </summary>
		public bool Read_VAS_EmptyPacket()
		{
			try
			{
				return ReadByte() == EMPTY_ANSWER;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public TStringList GetCOMPortList()
		{
			TStringList list = new TStringList();
			list.AddRange(SerialPort.GetPortNames());
			return list;
		}

		private byte ReadByte()
		{
			try
			{
				return (byte)syncComm.port.ReadByte();
			}
			catch (TimeoutException)
			{
				// Only a timeout is translated; other port errors pass through unchanged.
				throw new Exception("Нет ответа от АТС (таймаут).");
			}
		}
	}
}
