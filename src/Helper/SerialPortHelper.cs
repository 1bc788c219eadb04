using System.IO.Ports;
using System.Linq;

namespace QRCode_Reader.Helper
{
    class SerialPortHelper
    {
        /// <summary>
        /// The machine's serial ports as menu texts. A COMn port reads "Serial port (COMn)", the
        /// form mBtnConnect_Click parses; any other name (such as /dev/ttyS0) is listed as it is.
        /// </summary>
        public static string[] GetSerialPort()
        {
            return SerialPort.GetPortNames()
                .Select(name => name.StartsWith("COM") ? "Serial port (" + name + ")" : name)
                .ToArray();
        }
    }
}
