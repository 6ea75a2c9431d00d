using System;
using System.Text;

namespace VELSATO
{
    /// <summary>
    /// Conversions between texts and the bytes sent to and received from devices. Character codes
    /// 0..255 map one to one onto bytes (Latin-1), so codes above 127 survive the trip.
    /// </summary>
    public static class StringUtils
    {
        /// <summary>
        /// Copies the characters of Text as bytes into Data, as many as fit; returns the count.
        /// </summary>
        public static int StringToByteArray(string Text, ref byte[] Data)
        {
            int count = Math.Min(Text.Length, Data.Length);
            for (int i = 0; i < count; i++)
                Data[i] = Text[i] > 255 ? (byte)'?' : (byte)Text[i];
            return count;
        }

        /// <summary>
        /// Fills Data from pairs of hex digits ("1B40" gives 0x1B 0x40), as many as Data holds;
        /// returns 0, or -1 when a pair is no hex number or the text is too short.
        /// </summary>
        public static int ConvertAsciiHexString2ByteArray(ref byte[] Data, string HexText)
        {
            if (HexText.Length < 2 * Data.Length)
                return -1;
            for (int i = 0; i < Data.Length; i++)
            {
                if (!Uri.IsHexDigit(HexText[2 * i]) || !Uri.IsHexDigit(HexText[2 * i + 1]))
                    return -1;
                Data[i] = Convert.ToByte(HexText.Substring(2 * i, 2), 16);
            }
            return 0;
        }

        /// <summary>
        /// The bytes as hex pairs separated by blanks, e.g. "1B 40"; "" for null.
        /// </summary>
        public static string ByteArrayToString(byte[] Data)
        {
            if (Data == null)
                return "";
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Data)
                sb.Append(sb.Length > 0 ? " " : "").Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// The first Count bytes as text: as characters, or as hex pairs when AsHex is set.
        /// </summary>
        public static string ConvertDataToString(byte[] Data, int Count, bool AsHex)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Count && i < Data.Length; i++)
                sb.Append(AsHex ? Data[i].ToString("X2") : ((char)Data[i]).ToString());
            return sb.ToString();
        }
    }
}
