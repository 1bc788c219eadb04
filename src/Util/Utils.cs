/*
 * Static conversion helpers: hex strings to and from byte arrays, little-endian 4-byte integers,
 * two-digit packed-decimal bytes, seconds-since-1970 timestamps in local time, ASCII, UTF-16 and
 * UTF-8 text, MD5 hex digests and random bytes. No method keeps state; each works only on its
 * arguments. The exceptions are the timestamp methods, which read the current time zone, and the
 * random methods, which seed a fresh Random per call.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace QRCode_Reader.Util
{
    class Utils
    {
        /// <summary>
        /// Matches any run of characters outside 0-9, A-F and a-f; whitespace already falls in that
        /// class, so a match means the string holds a non-hex character.
        /// </summary>
        public const string PATTERN = @"([^A-Fa-f0-9]|\s+?)+";

        public static bool IsHexNumber(string str)
        {
            // True when no such character exists, including for the empty string; even length is
            // not checked, and a null str throws.
            return !System.Text.RegularExpressions.Regex.IsMatch(str, PATTERN);
        }

        public static byte[] ASCStringToByteArray(string str)
        {
            byte[] btSrc = ASCIIEncoding.ASCII.GetBytes(str);
            return btSrc;
        }

        public static string GetUnicodeString(string data)
        {
            // The hex digits are decoded first and then read as UTF-16 little-endian, so "4100"
            // gives "A".
            byte[] btSenk = HexStringToByteArray(data);
            return UnicodeEncoding.Unicode.GetString(btSenk);
        }

        //日期转换成字符串，yyyy-MM-dd hh:mm:ss
        public static string DateTimeFormatString(System.DateTime date)
        {
            int year = date.Year;
            int month = date.Month;
            int day = date.Day;
            int hour = date.Hour;
            int minute = date.Minute;
            int second = date.Second;
            // Month, day, hour, minute and second are zero-padded to two digits, so month 3
            // becomes "03"; the hour is the 0-23 Hour value.
            string retstr = year.ToString() + "-" + string.Format("{0:D2}", month) + "-" + string.Format("{0:D2}", day);
            return retstr + " " + string.Format("{0:D2}", hour) + ":" + string.Format("{0:D2}", minute) + ":" + string.Format("{0:D2}", second);
        }

        public static string ByteArrayToAsciiString(byte[] asciiData)
        {
            return ASCIIEncoding.ASCII.GetString(asciiData);
        }

        //结果长度为16位或32位
        public static string MD5Encrypt(string password, int bit)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] hashedDataBytes;
            hashedDataBytes = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            StringBuilder tmp = new StringBuilder();
            // The 16-byte hash is written as 32 lowercase hex digits.
            foreach (byte i in hashedDataBytes)
            {
                tmp.Append(i.ToString("x2"));
            }
            if (bit == 16)  //16位加密
            {
                // The 16-character form is the middle slice, characters 8 to 23, which are hash
                // bytes 4 to 11. Any bit other than 16 or 32 yields an empty string.
                return tmp.ToString().Substring(8, 16);
            }
            if (bit == 32)//32位加密
            {
                return tmp.ToString();
            }
            return string.Empty;
        }

        public static byte[] GetStringASCII(string str)
        {
            return ASCIIEncoding.ASCII.GetBytes(str);
        }

        ///<summary>
        /// 将一个16进制字符串转换为字节数组
        ///</summary>
        ///<param name="hexStr"></param>
        ///<returns></returns>
        public static byte[] HexStringToByteArray(string hexStr)
        {
            if (string.IsNullOrEmpty(hexStr))
            {
                return new byte[0];
            }

            if (hexStr.StartsWith("0x"))
            {
                hexStr = hexStr.Remove(0, 2);
            }
            int length = hexStr.Length;
            if (length % 2 == 1) //32 == 16bytes
            {
                throw new ArgumentException("Invalid length of bytes:" + length.ToString());
            }
            int len = length / 2;
            byte[] ary = new byte[len];
            for (int i = 0; i < len; i++)
            {
                byte obj = byte.Parse(hexStr.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                ary[i] = obj;
            }
            return ary;
        }

        //字节数组转16进制字符串
        public static string ByteArrayToHexString(byte[] bytes)
        {
            if (bytes == null || bytes.Count() < 1)
            {
                return String.Empty;
            }
            int length = bytes.Count();
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                string s = Convert.ToString(bytes[i], 16).ToUpper();
                builder.Append(s.Length == 1 ? "0" + s : s);
            }

            return builder.ToString();
        }

        public static string ByteArrayToHexString(byte[] bytes, int startIndex, int length)
        {
            if (bytes == null || bytes.Count() < 1)
            {
                return String.Empty;
            }

            StringBuilder builder = new StringBuilder();
            for (int i = startIndex; i < (startIndex + length); i++)
            {
                string s = Convert.ToString(bytes[i], 16).ToUpper();
                builder.Append(s.Length == 1 ? "0" + s : s);
            }

            return builder.ToString();
        }

        public static byte IntegerToHex(int value)
        {
            // Puts the tens digit in the high nibble and the units in the low one, so 45 gives
            // 0x45. Only 0-99 fit; 100 gives (10<<4)+0 = 0xA0, and larger values lose bits in the
            // byte cast.
            byte high = (byte)(value / 10);
            byte low = (byte)(value % 10);
            return (byte)((high << 4) + low);
        }

        public static DateTime ConvertIntDateTime(double d)
        {
            System.DateTime time = System.DateTime.MinValue;
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            // Adds d seconds to the local 1970 epoch: 0 returns the epoch itself and 86400 returns
            // one day later, so MinValue is always replaced.
            time = startTime.AddSeconds(d);
            return time;
        }

        public static int HexToInteger(byte value)
        {
            // Reads the two nibbles back as decimal digits, the inverse of IntegerToHex: 0x45
            // gives 45. A nibble above 9 is still used, so 0x1A gives 10+10 = 20.
            int high = (value >> 4) & 0x0f;
            int low = value & 0x0f;
            return high * 10 + low;
        }

        public static string ByteArrayToString(byte[] btAryHex, int nIndex, int nLen)
        {
            // Clamps nLen so the loop stops at the end of the array; nIndex itself is not checked.
            // Output is uppercase hex, two digits per byte.
            if ((nIndex + nLen) > btAryHex.Length)
            {
                nLen = btAryHex.Length - nIndex;
            }
            string strHex = string.Empty;
            for (int i = nIndex; i < (nIndex + nLen); i++)
            {
                string szTmp = string.Format("{0:X2}", btAryHex[i]);
                strHex += szTmp;
            }
            return strHex;
        }

        public static int ByteArrayToInt(byte[] stream)
        {
            // Little-endian, with stream[0] as the lowest byte: {0x01,0,0,0} gives 1, and a
            // stream[3] of 0x80 or more makes the int negative. At least 4 bytes are required.
            return (((((stream[3] << 8) + stream[2]) << 8) + stream[1]) << 8) + stream[0];
        }

        public static int ByteArrayToInt(byte[] stream, int startByte)
        {
            byte[] temp = new Byte[4];
            // Copies the 4 bytes at startByte, so startByte+4 must not exceed the array length,
            // then decodes them as above.
            Array.Copy(stream, startByte, temp, 0, 4);
            return (((((temp[3] << 8) + temp[2]) << 8) + temp[1]) << 8) + temp[0];
        }

        public static uint ByteArrayToUInt(byte[] stream)
        {
            // Same little-endian sum, read as unsigned, so 0xFF in stream[3] gives values above
            // int.MaxValue.
            return (uint)((((((stream[3] << 8) + stream[2]) << 8) + stream[1]) << 8) + stream[0]);
        }

        public static uint ByteArrayToUInt(byte[] stream, int startByte)
        {
            byte[] temp = new Byte[4];
            Array.Copy(stream, startByte, temp, 0, 4);
            return (uint)((((((temp[3] << 8) + temp[2]) << 8) + temp[1]) << 8) + temp[0]);
        }

        /*
        * 将整数转换成字节数组
        */
        public static byte[] IntegerToByteArray(int value)
        {
            // Lowest byte first, the mirror of ByteArrayToInt: 258 gives {0x02,0x01,0x00,0x00}.
            return new byte[] 
            { 
                (byte)((value) & 0xFF)
                ,(byte)((value >> 8) & 0xFF)
                ,(byte)((value >> 16) & 0xFF)
                ,(byte)((value >> 24) & 0xFF)
            };
        }

        public static byte[] IntegerToByteArray(uint value)
        {
            return new byte[] 
            { 
                (byte)((value) & 0xFF)
                ,(byte)((value >> 8) & 0xFF)
                ,(byte)((value >> 16) & 0xFF)
                ,(byte)((value >> 24) & 0xFF)
            };
        }

        //将字符串按UTF8编码后再解码。
        public static string UnicodetoUtf8String(string str)
        {
            // Encoding and then decoding returns an equal string for well-formed text; unpaired
            // surrogates come back as replacement characters.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
            string s = System.Text.Encoding.UTF8.GetString(bytes);
            return s;
        }

        public static double ConvertDateTimeDouble(System.DateTime time)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            return (time - startTime).TotalSeconds;
        }

        public static uint ConvertDateTimeInt(System.DateTime time)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            // Truncates fractional seconds; the uint cast keeps the value only for times at or
            // after the local epoch.
            return (uint)(time - startTime).TotalSeconds;
        }

        public static uint ByteArrayToUInteger(byte[] array)
        {
            // Same decoding as ByteArrayToUInt(byte[]).
            return (uint)((((((array[3] << 8) + array[2]) << 8) + array[1]) << 8) + array[0]);
        }

        public static string DecimalStringFormat(double val)
        {
            // Two decimal places, rounded, using the current culture's decimal separator.
            return string.Format("{0:F2}", val);
        }

        public static int ConvertDoubleToInt(double val)
        {
            // Scales by 100 and truncates toward zero, so 12.345 gives 1234. Binary rounding can
            // lose one: 0.29*100 is 28.999... and becomes 28.
            return (int)(val * 100);
        }

        public static bool IsNumber(string str)
        {
            // Digits only; the * also accepts the empty string.
            System.Text.RegularExpressions.Regex rx =
                new System.Text.RegularExpressions.Regex("^[0-9]*$");
            return rx.IsMatch(str);
        }

        public static uint ConvertDateTimeByteArray(System.DateTime time)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            uint timeStamp = (uint)(time - startTime).TotalSeconds;
            return timeStamp;
        }

        public static int GetRandom()
        {
            // Each call seeds a new Random from a GUID hash. Next(0, 255) never returns 255, while
            // GetRandomToByte's Next(0, 256) covers 0 to 255.
            Random random = new Random(Guid.NewGuid().GetHashCode());
            return random.Next(0, 255);
        }

        public static byte GetRandomToByte()
        {
            Random random = new Random(Guid.NewGuid().GetHashCode());
            return (byte)random.Next(0, 256);
        }

        /// <summary>
        /// 将字符串转换成字节数组
        /// </summary>
        /// <param name="utfString">原始字符串</param>
        public static Byte[] StringToBytes(string utfString)
        {
            // Encoding.Unicode is UTF-16 little-endian with two bytes per character, so "A" gives
            // {0x41,0x00}.
            return Encoding.Unicode.GetBytes(utfString);
        }

        /// <summary>
        /// 将字节数组转换成字符串
        /// </summary>
        /// <param name="utf8Bytes">原始字节数组</param>
        public static string BytesToString(Byte[] utf8Bytes)
        {
            return Encoding.Unicode.GetString(utf8Bytes);
        }

        //支持中文取字符串
        public static string UTF8BytesToString(byte[] utf8Bytes, int startPos, int length)
        {
            // The bytes are sliced first, so length counts bytes, not characters; cutting through
            // a multi-byte character decodes it as a replacement character.
            return Encoding.UTF8.GetString(GetSubByteArray(utf8Bytes, startPos, length));
        }

        /// <summary>
        /// 获取字节数组的子串
        /// </summary>
        public static byte[] GetSubByteArray(byte[] stream, int startPos, int length)
        {
            byte[] ret = new Byte[length];
            // Array.Copy throws when startPos+length runs past the end of stream.
            Array.Copy(stream, startPos, ret, 0, length);

            return ret;
        }

        /// <summary>
        /// 整数转换成对应的十六进制数
        /// 本方法对应十六进制数使用原值。如7转换后的十六进制数为07，23转换后的十六进制数为23
        /// </summary>
        /// <param name="val">整型数值(&lt;100)</param>
        /// <returns>十六进制表示</returns>
        public static byte IntToHex(int val)
        {
            // Same packing as IntegerToHex: 23 gives 0x23.
            int high = val / 10;
            int low = val % 10;
            return (byte)((high << 4) + low);
        }
    }

}
