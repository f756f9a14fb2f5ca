namespace OtherFunc
{
    /// <summary>
    /// Преобразования типов.
    /// </summary>
    public class ConvertTypes
    {
        /// <summary>
        /// Байт в целое число.
        /// </summary>
        public static int ConvertByteToInt(byte b)
        {
            // Implicit widening; the result is always 0 to 255, never negative.
            return b;
        }
    }
}
