/*
 * Declares the native entry points used for reader hardware: USB HID communication and bootloader
 * flashing in ICReader.dll, serial, network and reader-command functions in Qrlib.dll, and one
 * unpack call in DLL_File.dll. Every extern returns an int status, and the DEVICE_ERROR_* fields
 * hold negative codes to compare those results against. Buffers mostly cross as ref Byte, so
 * callers pass the first element of a byte array (ref buf[0]) and lengths travel as separate
 * arguments.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace QRCode_Reader.Helper
{
    class UsbHidHelper
    {
        /// <summary>
        /// These are static fields, not const, so any code can reassign them, and comparisons read
        /// whatever value they hold at that moment.
        /// </summary>
        public static int DEVICE_ERROR_OUT_OF_INDEX = -1;
        public static int DEVICE_ERROR_OUT_OF_SIZE = -2;
        public static int DEVICE_ERROR_INVALID_HANDLE = -3;
        public static int DEVICE_ERROR_INVALID_ADDR = -4;
        public static int DEVICE_ERROR_INVALID_DATA = -5;
        public static int DEVICE_ERROR_NO_MEM = -6;
        public static int DEVICE_ERROR_NOT_SUPPORTED = -7;
        public static int DEVICE_ERROR_DATA_CODE = -8;
        public static int DEVICE_ERROR_DATA = -9;
        public static int DEVICE_ERROR_DATA_TOO_LONG = -10;
        public static int DEVICE_ERROR_NO_DATA = -11;
        public static int DEVICE_ERROR_PARAMTER = -12;
        public static int DEVICE_ERROR_TIMEOUT = -13;
        public static int DEVICE_ERROR_CMD_EXIST = -14;
        public static int DEVICE_ERROR_NO_CONNECT = -15;

        #region Usb communicate: port index
        /// <summary>
        /// EntryPoint strings must match the exported names character for character; renaming them
        /// breaks the binding at the first call.
        /// </summary>
        [DllImport("ICReader.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "USBHidExitCommunicate")]
        public static extern int USBHidExitCommunicate();

        [DllImport("ICReader.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "USBHidInitCommunicate")]
        public static extern int USBHidInitCommunicate();
        #endregion

        #region Reader bootloader
        /// <summary>
        /// verison and versionLength are passed by reference so the native side can write back into
        /// them; passing ref buffer[0] hands it the start of a byte array, with maxLen passed by
        /// value.
        /// </summary>
        [DllImport("ICReader.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "GetBootladerVersion")]
        public static extern int GetBootladerVersion(Byte addr, ref Byte verison, ref Byte versionLength, Byte maxLen);

        [DllImport("ICReader.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "EarseFlashApp")]
        public static extern int EarseFlashApp(Byte addr);

        [DllImport("ICReader.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "CheckBootloader")]
        public static extern int CheckBootloader(Byte addr, Int32 startAddr, UInt32 fileSize, UInt32 checkSum);

        /// <summary>
        /// outputStreamLength is a Byte, so one WriteFlash call can describe at most 255 bytes of
        /// outputStream.
        /// </summary>
        [DllImport("ICReader.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "WriteFlash")]
        public static extern int WriteFlash(Byte addr, Int32 startAddr, ref byte outputStream, Byte outputStreamLength);

        [DllImport("ICReader.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "SwitchApp")]
        public static extern int SwitchApp(Byte addr);
        #endregion

        #region SettingFactory
        [DllImport("Qrlib.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "DeviceInitCommunicate")]
        public static extern int DeviceInitCommunicate(int port, int baud);

        [DllImport("Qrlib.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "DeviceExitCommunicate")]
        public static extern int DeviceExitCommunicate();

        //P_request: DeviceAddress address code(17/0x11)
        //mode  piecefont(1/0x01)
        //t826font data of char
        //return 0x55 success
        [DllImport("Qrlib.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "ReadSFContent")]
        public static extern int ReadSFContent(int addr, Byte mode, ref Byte txtData, ref Byte PFData);


        /// <summary>
        /// Unlike the other imports, this one uses Cdecl and passes whole byte[] arrays, which are
        /// pinned and passed as pointers. szDstPicData has to be allocated before the call because
        /// the native side cannot resize it.
        /// </summary>
        [DllImport("DLL_File.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int unpack(byte[] pi_szSrcWltData, byte[] szDstPicData, int iIsSaveToBmp);
        #endregion

        #region interface
        /// <summary>
        /// InData and InDataLen carry the request. OutData is the start of the reply buffer,
        /// OutDataLen is passed by reference so a length can be written back, and maxLen is passed
        /// by value.
        /// </summary>
        [DllImport("Qrlib.dll",
        CharSet = CharSet.Ansi,
        CallingConvention = CallingConvention.StdCall,
        EntryPoint = "ReaderTransfer")]
        public static extern int ReaderTransfer(int addr, ref Byte InData, int InDataLen, ref Byte OutData, ref int OutDataLen, int maxLen);

        //hex to A
        [DllImport("Qrlib.dll")]
        public static extern int hex_a(ref Byte hex, ref Byte a, int length);

        //A to hex
        [DllImport("Qrlib.dll")]
        public static extern int a_hex(ref Byte a, ref Byte hex, int len);

        //Setting Connect
        [DllImport("Qrlib.dll")]
        public static extern int Net_Connect(ref Byte HostIp, int HostPort, ref Byte ReaderIp, int ReaderPort);

        //Setting Disconnect
        [DllImport("Qrlib.dll")]
        public static extern int Net_Exit();

        /// <summary>
        /// Imports without explicit options use the defaults: platform calling convention and ANSI
        /// strings. The StringBuilder is therefore marshalled as an ANSI buffer, and its current
        /// Capacity is the space the native code can fill.
        /// </summary>
        [DllImport("Qrlib.dll")]
        public static extern int GetCardInfoData(int index, StringBuilder value);

        //标准相机端驱动指令调用接口
        //DeviceAddress:用于多台设备连接时的设备地址
        //WData = 写入相机中的底层相机参数
        //UIDdata = 最长写为8 bytes写入的用户身份识别信息
        [DllImport("Qrlib.dll")]
        public static extern int InCmdFormContraler(int DeviceAddress, ref Byte WData, ref Byte UIDData, ref Byte OutData);

        /// <summary>
        /// Data is passed by reference to its first byte, so callers hand in ref array[0] of an
        /// already allocated buffer.
        /// </summary>
        [DllImport("Qrlib.dll")]
        public static extern int InResultFormContraler(int DeviceAddress,ref Byte Data);

        [DllImport("Qrlib.dll")]
        public static extern int ReaderFactorySetting(int DeviceAddress, int index);

        /// <summary>
        /// GetBmpPhoto takes only an index by value; no buffer crosses the boundary.
        /// </summary>
        [DllImport("Qrlib.dll")]
        public static extern int GetBmpPhoto( int index);
        #endregion
    }
}
