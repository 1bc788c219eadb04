/*
 * Wraps the framework's TripleDES provider in two pairs of static helpers: single-block ECB with
 * zero padding driven by hex strings, and CBC with PKCS7 padding driven by raw byte arrays. The
 * hex pair parses key and data with HexaStrToArrayByte and passes an all-zero 8-byte IV to the
 * private Encrypt or Decrypt. It then renders only the first 8 bytes of the result as uppercase
 * hex, so each call handles one 64-bit block. The CBC pair leaves the key size to the key it is
 * given, and returns null after writing a console message when the crypto layer rejects the input.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;

namespace QRCode_Reader.Helper
{
    /// <summary>
    /// Stateless: every member is static and builds its own provider per call, so concurrent calls
    /// share nothing.
    /// </summary>
    public class TripleDESHelper
    {
        /// <summary>
        /// the entryption method
        /// </summary>
        /// <param name="strArray">array encryting</param>
        /// <param name="Key">key deriving 16bytes=128bits</param>
        /// <param name="IV">initialization vecter</param>
        /// <returns></returns>
        private static byte[] Encrypt(byte[] strArray, byte[] Key, byte[] IV)
        {
            byte[] arrRes = null;
            CryptoStream cStream = null;
            MemoryStream mStream = null;
            try
            {
                mStream = new MemoryStream();
                SymmetricAlgorithm sa = new TripleDESCryptoServiceProvider();
                // KeySize is set to 128 bits, matching the 16-byte keys the hex callers get from
                // 32 hex digits.
                sa.KeySize = 128;
                sa.Mode = CipherMode.ECB; //be sure to notes ECB and CBC and other pad modes
                // Zero padding adds nothing when the input is already a multiple of 8, so an
                // 8-byte input gives exactly 8 bytes of ciphertext. A 5-byte input is filled out
                // with three zero bytes to make one block.
                sa.Padding = PaddingMode.Zeros;
                cStream
                    = new CryptoStream(mStream,
                                       sa.CreateEncryptor(Key, IV),
                                       CryptoStreamMode.Write);
                cStream.Write(strArray, 0, strArray.Length);
                // FlushFinalBlock must run before ToArray; until then the last padded block is
                // still held inside the transform and is missing from mStream.
                cStream.FlushFinalBlock();

                arrRes = mStream.ToArray();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closing the CryptoStream also closes mStream beneath it; arrRes has already been
                // copied out by ToArray, so the result is unaffected.
                if (cStream != null)
                    cStream.Close();   //shut down the cache 
                if (mStream != null)
                    mStream.Close();
            }
            return arrRes;
        }

        /// <summary>
        /// the decryption method
        /// </summary>
        /// <param name="Value">decryting stream</param>
        /// <param name="Key">key stream</param>
        /// <param name="IV">initialization vecter</param>
        /// <returns></returns>
        private static byte[] Decrypt(byte[] Value, byte[] Key, byte[] IV)
        {
            MemoryStream mStream = null;
            CryptoStream cStream = null;
            byte[] arrRes = null;
            try
            {
                SymmetricAlgorithm sa = new TripleDESCryptoServiceProvider();//System.Security.Cryptography.TripleDESCryptoServiceProvider
                sa.KeySize = 128;
                sa.Mode = CipherMode.ECB;
                sa.Padding = PaddingMode.Zeros;
                // The ciphertext array backs the MemoryStream, and plaintext is pulled through the
                // CryptoStream in Read mode rather than pushed in.
                mStream = new MemoryStream(Value);
                cStream = new CryptoStream(mStream,
                                           sa.CreateDecryptor(Key, IV),
                                           CryptoStreamMode.Read);
                // The output buffer has the ciphertext's length; zero padding strips nothing, so
                // an 8-byte block comes back as 8 plaintext bytes, trailing zeros included.
                arrRes = new byte[Value.Length];
                cStream.Read(arrRes, 0, arrRes.Length);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (mStream != null)
                    mStream.Close();//shut down the cahce streaming
                if (cStream != null)
                    cStream.Close();//shut down the endoding streaming
            }

            return arrRes;
        }

        /// <summary>
        /// byte array being entryped by 3des
        /// 8bytes returned
        /// </summary>
        /// <param name="hexStr">16 hexadecimal</param>
        /// <param name="key">16 hexadecimal</param>
        /// <returns>string 16 hexadecimal</returns>
        public static string TripleDESEncryptorForECB(string hexStr, string key)
        {
            // key must be an even-length hex string; 32 hex digits give the 16-byte key that
            // Encrypt is set up for.
            byte[] des3EncodingKey = HexaStrToArrayByte(key);// 加密密钥

            byte[] input = HexaStrToArrayByte(hexStr);
            // CreateEncryptor takes an IV, but in ECB mode it has no effect on the output.
            byte[] initVector = new byte[8];
            byte[] dataByte = Encrypt(input, des3EncodingKey, initVector);
            // Only the first 8 bytes are formatted; for a 16-digit hexStr that is the whole
            // ciphertext. For example, bytes 0x0A,0xFF become "0A-FF" from BitConverter and then
            // "0AFF". Blocks after the first are not returned.
            return BitConverter.ToString(dataByte, 0, 8).Replace("-", "");
        }

        /// <summary>
        /// byte数组3des解密
        /// </summary>
        /// <param name="hexStr">16进制</param>
        /// <param name="key">16进制</param>
        /// <returns></returns>
        public static string TripleDESDecryptForECB(string hexStr, string key)
        {
            string sk = key + key.Substring(0, 16);
            byte[] des3EncodingKey = HexaStrToArrayByte(key);// 加密密钥

            byte[] input = HexaStrToArrayByte(hexStr);

            byte[] initVector = new byte[8];
            // Same single-block ECB path as the encryptor, but through Decrypt; the zero IV again
            // has no effect.
            byte[] dataByte = Decrypt(input, des3EncodingKey, initVector);
            return BitConverter.ToString(dataByte, 0, 8).Replace("-", "");
        }

        //Convert Hex To String
        private static byte[] HexaStrToArrayByte(string Hexa)
        {
            byte[] Res = null;
            // Odd-length input skips the loop and yields null rather than an exception.
            if (Hexa.Length % 2 == 0)
            {
                Res = new byte[Hexa.Length / 2];
                for (int i = 0; i < Hexa.Length; i = i + 2)
                {
                    // Each pair of characters becomes one byte, high digit first: "3F" gives
                    // 3*16+15 = 63.
                    Res[i / 2] = (byte)((HexaToDecimal(Hexa.Substring(i, 1)) * 16) + (HexaToDecimal(Hexa.Substring(i + 1, 1))));
                }
            }
            return Res;
        }

        //convert Hex to Decimal
        private static byte HexaToDecimal(string Hexa)
        {
            // Any character outside 0-9 and A-F matches no case and leaves Res at 0, so "G"
            // converts the same as "0".
            byte Res = 0;
            // ToUpper lets lowercase a-f match the letter cases.
            switch (Hexa.ToUpper())
            {
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "0":
                    // Convert.ToByte parses the single digit string, so "7" gives 7.
                    Res = Convert.ToByte(Hexa);
                    break;
                case "A":
                    Res = Convert.ToByte(10);
                    break;
                case "B":
                    Res = Convert.ToByte(11);
                    break;
                case "C":
                    Res = Convert.ToByte(12);
                    break;
                case "D":
                    Res = Convert.ToByte(13);
                    break;
                case "E":
                    Res = Convert.ToByte(14);
                    break;
                case "F":
                    Res = Convert.ToByte(15);
                    break;
            }

            return Res;
        }

        /// <summary>
        ///                 3Des 加密
        /// </summary>
        /// <param name="key"></param> 密钥
        /// <param name="iv"></param> 初始化向量
        /// <param name="data"></param> 待加密的数据
        /// <returns>返回加密后的数据</returns>
        public static byte[] Des3EncodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // No KeySize is set, so the length of key decides between 16- and 24-byte
                // TripleDES keys; iv has to match the 8-byte block size.
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                DES.Mode = CipherMode.CBC; //CBC，CFB
                // PKCS7 always adds 1 to 8 bytes, so 16 bytes of data encrypt to 24 bytes;
                // Des3DecodeCBC removes the padding again.
                DES.Padding = PaddingMode.PKCS7;
                CryptoStream cryptostream = new CryptoStream(ms, DES.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                cryptostream.Write(data, 0, data.Length);
                // Writes the final padded block; reading ms before this would leave that block
                // out.
                cryptostream.FlushFinalBlock();
                byte[] a = ms.ToArray();
                cryptostream.Close();
                ms.Close();
                return a;
            }
            catch (CryptographicException e)
            {
                // Only CryptographicException is caught, reported on the console and turned into
                // null. Other exceptions, such as the one from a null data array, still propagate.
                Console.WriteLine("A Cryptographic error occurred: {0}", e.Message);
                return null;
            }
        }


        /// <summary>
        ///  3Des 解密
        /// </summary>
        /// <param name="key"></param> 密钥
        /// <param name="iv"></param> 初始化向量
        /// <param name="data"></param> 待解密的数据
        /// <returns>返回解密后的数据</returns>
        public static byte[] Des3DecodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(data);
                TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
                DES.Mode = CipherMode.CBC;
                DES.Padding = PaddingMode.PKCS7;
                CryptoStream cryptostreamDecr = new CryptoStream(ms, DES.CreateDecryptor(key, iv), CryptoStreamMode.Read);
                System.IO.MemoryStream plain = new System.IO.MemoryStream();
                // CopyTo drains the decrypting stream to its end, so the output length follows the
                // plaintext, not the ciphertext. Invalid padding after decryption raises
                // CryptographicException here, and the catch below turns it into null.
                cryptostreamDecr.CopyTo(plain);
                return plain.ToArray();
            }
            catch (CryptographicException e)
            {
                Console.WriteLine("A Cryptographic error occurred: {0}", e.Message);
                return null;
            }
        }
    }
}
