/*
 * Builds encrypted QR payloads and renders text as QR bitmaps. GetEncryptQRCodeString lays out a
 * 24-byte record from an 8-byte uid, a seconds timestamp and a usage count. GetEncryptString then
 * encrypts it 8 bytes at a time through TripleDESHelper's single-block ECB helper, keyed with the
 * ASCII bytes of the QRCodeEncryptKey app setting, and Base64-encodes the result behind a "**"
 * prefix. The bitmap methods configure ZXing's BarcodeWriter for UTF-8 text with a one-module
 * margin.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows;
using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using QRCode_Reader.Helper;

namespace QRCode_Reader.Util
{
    class QRCodeUtils
    {
        public static Bitmap CreateQRCodeBmp(string text, int width, int height)
        {
            var write = new BarcodeWriter();
            write.Format = BarcodeFormat.QR_CODE;
            var options = new QrCodeEncodingOptions();
            // DisableECI keeps ZXing from writing a character-set marker into the symbol, so the
            // content is UTF-8 bytes with no ECI header.
            options.DisableECI = true;
            options.CharacterSet = "UTF-8";
            options.Width = width;
            options.Height = height;
            options.Margin = 1;
            write.Options = options;
            // Write returns a new Bitmap that the caller owns and disposes.
            var bitmap = write.Write(text);
            return bitmap;
        }

        /// <summary>
        /// Configured identically to CreateQRCodeBmp, so both return the same image for the same
        /// arguments.
        /// </summary>
        public static Bitmap CreateQRCodeBmpForUtf8(string text, int width, int height)
        {
            var write = new BarcodeWriter();
            write.Format = BarcodeFormat.QR_CODE;
            var options = new QrCodeEncodingOptions();
            options.DisableECI = true;//设置内容编码
            options.CharacterSet = "UTF-8";
            options.Width = width;
            options.Height = height;
            options.Margin = 1;//设置二维码的边距,单位不是固定像素
            write.Options = options;
            var bitmap = write.Write(text);
            return bitmap;
        }

        public static string GetEncryptQRCodeString(byte[] uid, int usefulTimes)
        {
            var src = GetQRCodeStream(uid, usefulTimes);
            return GetEncryptString(src);
        }

        private static byte[] GetQRCodeStream(byte[] uid, int iUsefulTime)
        {
            // Exactly 8 uid bytes are required because the record reserves bytes 1 to 8 for it.
            if (uid == null || uid.Length != 8)
            {
                throw new Exception("uid must be 8 bytes");
            }

            // The timestamp is the seconds from the local 1970 epoch to the current local time
            // plus eight hours, truncated to uint.
            uint time = ConvertDateTimeByteArray(DateTime.Now.AddHours(8));
            var arrayTime = new byte[4];
            var array = new byte[4];
            // Both the timestamp and iUsefulTime are split little-endian, lowest byte first, so
            // 0x12345678 becomes 78 56 34 12.
            arrayTime[0] = (byte)(time & 0xFF);
            arrayTime[1] = (byte)((time >> 8) & 0xFF);
            arrayTime[2] = (byte)((time >> 16) & 0xFF);
            arrayTime[3] = (byte)((time >> 24) & 0xFF);
            array[0] = (byte)(iUsefulTime & 0xFF);
            array[1] = (byte)((iUsefulTime >> 8) & 0xFF);
            array[2] = (byte)((iUsefulTime >> 16) & 0xFF);
            array[3] = (byte)((iUsefulTime >> 24) & 0xFF);
            int index = 0;
            // Layout of the 24 bytes: [0] constant 0x61, [1..8] uid, [9..12] time, [13..16] usage
            // count, [17..22] fixed bytes 00 01 00 00 00 00, and [23] left at zero. 24 is a
            // multiple of 8, as GetEncryptString requires.
            var arraySrc = new byte[24];
            arraySrc[0] = 0x61;
            index = 1;
            Array.Copy(uid, 0, arraySrc, index, uid.Length);
            index += 8;
            Array.Copy(arrayTime, 0, arraySrc, index, arrayTime.Length);
            index += 4;
            Array.Copy(array, 0, arraySrc, index, array.Length);
            index += 4;
            arraySrc[index++] = 0x00;
            arraySrc[index++] = 0x01;
            arraySrc[index++] = 0x00;
            arraySrc[index++] = 0x00;
            arraySrc[index++] = 0x00;
            arraySrc[index++] = 0x00;
            return arraySrc;
        }

        private static string GetEncryptString(byte[] src)
        {
            // Rejects null and any length that is not a multiple of 8, since each 8-byte block is
            // encrypted separately.
            if (src == null || src.Length % 8 > 0)
            {
                throw new Exception("数据为空或数据不是8的倍数");
            }
            // The setting's characters become ASCII bytes and are then written as hex for
            // TripleDESHelper, which parses them back; a 16-character setting gives a 16-byte key.
            // A missing setting gives null, and GetBytes throws on it.
            var key = ASCStringToByteArray(System.Configuration.ConfigurationManager.AppSettings["QRCodeEncryptKey"]);
            int blockCount = src.Length / 8;
            var dst = new byte[blockCount * 8];
            var temp = new byte[8];
            
            // Each block is encrypted on its own with the same key, so identical 8-byte input
            // blocks give identical output blocks.
            for (int i = 0; i < blockCount; i++)
            {
                Array.Copy(src, 8 * i, temp, 0, 8);
                Array.Copy(HexStringToByteArray(TripleDESHelper.TripleDESEncryptorForECB(QRCodeUtils.ByteArrayToHexString(temp), (QRCodeUtils.ByteArrayToHexString(key)))), 0, dst, (8 * i), 8);
            }
            // Three blocks give 24 bytes, which Base64-encode to 32 characters, so the returned
            // string is 34 characters long with the prefix.
            var encryptstr = Convert.ToBase64String(dst);
            return "**" + encryptstr;
        }

        public static byte[] HexStringToByteArray(string hexStr)
        {
            if (string.IsNullOrEmpty(hexStr))
            {
                return new byte[0];
            }

            // Only a lowercase "0x" prefix is stripped; byte.Parse with HexNumber throws
            // FormatException on any other non-hex character.
            if (hexStr.StartsWith("0x"))
            {
                hexStr = hexStr.Remove(0, 2);
            }
            int length = hexStr.Length;
            // An odd number of digits throws instead of guessing the missing one.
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

        public static string ByteArrayToHexString(byte[] bytes)
        {
            if (bytes == null || bytes.Count() < 1)
            {
                return String.Empty;
            }
            int length = bytes.Count();
            var builder = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                // Convert.ToString(b, 16) gives a single digit below 16, so a leading 0 is added:
                // 0x0A gives "A" and then "0A".
                string s = Convert.ToString(bytes[i], 16).ToUpper();
                builder.Append(s.Length == 1 ? "0" + s : s);
            }

            return builder.ToString();
        }

        public static byte[] ASCStringToByteArray(string str)
        {
            byte[] btSrc = ASCIIEncoding.ASCII.GetBytes(str);
            return btSrc;
        }

        /// <summary>
        /// Seconds from midnight at the 1970 epoch, taken in local time. Fractions are truncated,
        /// and times before that epoch give a negative value that the uint cast does not preserve.
        /// </summary>
        public static uint ConvertDateTimeByteArray(System.DateTime time)
        {
            System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
            uint timeStamp = (uint)(time - startTime).TotalSeconds;
            return timeStamp;
        }
    }
}
