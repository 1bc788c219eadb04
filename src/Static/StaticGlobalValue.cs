
/*
 * Holds one process-wide mutable device address that any code can read or overwrite.
 */
namespace QRCode_Reader.Static
{
    class StaticGlobalValue
    {
        public static byte GlobalDeviceAddress = 0xff;
    }
}
