namespace OtherFunc
{
    /// <summary>
    /// Таблица CRC-16 (CCITT, полином 0x1021, старшим битом вперед) для GetCRC16.
    /// </summary>
    public partial class TOtherFunc
    {
        /// <summary>
        /// Заполнение таблицы для вычисления кода CRC (один раз).
        /// </summary>
        private static void GenerateCRC16Table()
        {
            // A non-null table is always complete, because it is assigned only after all 256
            // entries are filled.
            if (crcTable != null)
                return;
            ushort[] table = new ushort[256];
            for (int i = 0; i < 256; i++)
            {
                // Entry i is byte i shifted through eight steps from a zero register, so entry 0
                // is always 0.
                ushort crc = (ushort)(i << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 0x8000) != 0)
                        crc = (ushort)((crc << 1) ^ TCONST.CRC16_CONSTANT);
                    else
                        crc = (ushort)(crc << 1);
                }
                table[i] = crc;
            }
            crcTable = table;
        }
    }
}
