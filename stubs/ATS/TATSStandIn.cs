// Stand-in of the exchange (mini-ATS): a device, not rebuilt. It serves the VAS protocol of
// WinConf_S on its end of a serial line and keeps every table in memory: a read returns what the
// last write of that table stored, or the table's factory content (zeros of its length) before.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

namespace ATS
{
	public class TATSStandIn
	{
		public const byte MASK = 0x5A;				// маска уровня безопасности
		public const int TIME_DISKRET = 2;
		public const int AL_QUANTITY = 8;			// АЛ 201..207 (конфигурация 0x01)
		public const int SL_QUANTITY = 1;
		public string stName = "ATS-STUB";
		public ushort plantNumber = 1234;
		public byte maxDf = 2, directionsTables = 48, maxGGS = 2, maxSTA = 2;

		// Заводские временные установки (слова по 0,125 с), те же, что пишет программа при сбросе
		public static readonly ushort[] FACTORY_TIMES = { 160, 40, 160, 40, 160, 480, 40, 160, 8, 16, 320, 240, 240,
			240, 80, 480, 480, 24000, 40, 9600, 48, 32, 480, 8, 240, 24 };

		// Таблицы по ключу: код команды чтения (и второй байт при бите 6)
		public Dictionary<int, byte[]> tables = new Dictionary<int, byte[]>();
		private uint clockBase;						// секунды с 1.1.1980 на момент clockSetAt
		private DateTime clockSetAt;
		private SerialPort port;

		public TATSStandIn(string portName)
		{
			SetClock(DateTime.Now);
			port = new SerialPort(portName, 19200, Parity.None, 8, StopBits.One);
			port.Open();
		}

		public void SetClock(DateTime time)
		{
			clockBase = (uint)(time - new DateTime(1980, 1, 1)).TotalSeconds;
			clockSetAt = DateTime.Now;
		}

		/// <summary>Часы АТС: секунды с 1.1.1980</summary>
		public uint Clock
		{
			get { return clockBase + (uint)(DateTime.Now - clockSetAt).TotalSeconds; }
		}

		public static int Key(byte cmd, byte sub)
		{
			cmd &= 0x7F;
			return (cmd & 0x40) != 0 ? (cmd << 8) | sub : cmd << 8;
		}

		/// <summary>Заводское содержимое таблицы: нули ее длины</summary>
		private byte[] Factory(int key)
		{
			int len;
			switch (key >> 8)
			{
				case 0x4C: len = 19; break;					// АЛ
				case 0x48: len = 12; break;					// СЛ
				case 0x50: len = 32; break;					// группы
				case 0x44: len = 20; break;					// таблицы наведения
				case 0x54: len = 4; break;					// домофоны
				case 0x5C: len = 2; break;					// ГГС
				case 0x60: len = 120; break;				// клавиши СТА
				case 0x0A: len = 5; break;					// общесистемные
				case 0x09: return Words(FACTORY_TIMES, w => w);	// временные установки
				case 0x40:
					len = ((key & 0xFF) == 0x00 || (key & 0xFF) == 0x02) ? AL_QUANTITY : 0;	// переадресации, flash
					break;
				default: len = 0; break;					// записные книжки, списки, программные номера
			}
			return new byte[len];
		}

		private static byte[] Words(ushort[] words, Func<ushort, ushort> f)
		{
			byte[] arr = new byte[words.Length * 2];
			for (int i = 0; i < words.Length; i++) { ushort w = f(words[i]); arr[2 * i] = (byte)w; arr[2 * i + 1] = (byte)(w >> 8); }
			return arr;
		}

		private byte[] Status()
		{
			uint now = Clock;
			List<byte> s = new List<byte>();
			ushort date = (ushort)(now / 86400), time = (ushort)(now % 86400 / TIME_DISKRET);
			s.Add((byte)date); s.Add((byte)(date >> 8));
			s.Add((byte)time); s.Add((byte)(time >> 8));
			s.Add(0);										// 4
			s.Add(0);										// 5 номер шага
			s.Add(0x08); s.Add(0x03);						// 6,7 версия ПО "30,8"
			s.Add(SL_QUANTITY); s.Add(AL_QUANTITY);			// 8,9
			s.Add(0);										// 10
			s.Add(MASK);									// 11 маска
			s.Add(0);										// 12
			s.Add(TIME_DISKRET);							// 13
			s.Add((byte)plantNumber); s.Add((byte)(plantNumber >> 8));	// 14,15
			s.AddRange(Encoding.ASCII.GetBytes(stName)); s.Add(0);
			s.Add(maxDf); s.Add(directionsTables); s.Add(maxGGS); s.Add(maxSTA);
			byte[] arr = s.ToArray();
			for (int i = 0; i < arr.Length; i++)
				if (i != 11) arr[i] ^= MASK;
			return arr;
		}

		private byte[] Masked(byte[] data)
		{
			byte[] arr = new byte[data.Length];
			for (int i = 0; i < arr.Length; i++) arr[i] = (byte)(data[i] ^ MASK);
			return arr;
		}

		private byte[] Answer(byte cmd, byte sub)
		{
			if (cmd == 0x01) return Status();
			if (cmd == 0x40 && sub == 0x09) return Masked(new byte[] { 0x01, 0xFF, 0xFF, 0xFF, 0x00 });
			if (cmd == 0x40 && sub == 0x03) return Masked(new byte[] { 0xE8, 0x03, 25, 0, 0, 0 });
			if (cmd == 0x08)		// умолчания: шаг (по 0,25 с) и положение заводского значения, не более 10 шагов
				return Masked(Words(FACTORY_TIMES, w => { int step = (w + 19) / 20; return (ushort)((w / (2 * step)) << 12 | step); }));
			byte[] t;
			return Masked(tables.TryGetValue(Key(cmd, sub), out t) ? t : Factory(Key(cmd, sub)));
		}

		private void SendPacket(byte[] data)
		{
			byte sum = 0;
			foreach (byte b in data) sum += b;
			byte[] p = new byte[data.Length + 2];
			p[0] = (byte)data.Length;
			Array.Copy(data, 0, p, 1, data.Length);
			p[p.Length - 1] = sum;
			port.Write(p, 0, p.Length);
		}

		private byte Next()
		{
			return (byte)port.ReadByte();
		}

		/// <summary>Обслуживание команд, по одной строке на команду</summary>
		public void Run()
		{
			while (true)
			{
				byte cmd = Next();
				if (cmd == 0xFF)
				{
					port.Write(new byte[] { 0xFF }, 0, 1);
					continue;
				}
				byte sub = (cmd & 0x40) != 0 ? Next() : (byte)0;
				if ((cmd & 0x80) == 0)
				{
					SendPacket(Answer(cmd, sub));
					Console.WriteLine("read  {0:X2} {1:X2}", cmd, sub);
					continue;
				}
				byte[] data = new byte[Next()];
				byte sum = 0;
				for (int i = 0; i < data.Length; i++) { data[i] = Next(); sum += data[i]; }
				bool ok = Next() == sum;
				for (int i = 0; i < data.Length; i++) data[i] ^= MASK;
				if (ok && cmd == 0x85)
				{
					uint date = (uint)(data[0] | data[1] << 8), time = (uint)(data[2] | data[3] << 8);
					clockBase = date * 86400 + time * TIME_DISKRET;
					clockSetAt = DateTime.Now;
				}
				else if (ok)
					tables[Key(cmd, sub)] = data;
				port.Write(new byte[] { (byte)(ok ? 0xFF : 0x00) }, 0, 1);
				Console.WriteLine("write {0:X2} {1:X2} len {2}{3}", cmd, sub, data.Length, ok ? "" : " bad sum");
			}
		}

		public static void Main(string[] args)
		{
			Console.WriteLine("ATS stand-in on " + args[0]);
			new TATSStandIn(args[0]).Run();
		}
	}
}
