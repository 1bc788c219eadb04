using System.IO.Ports;
using System.Linq;

namespace QRCode_Reader.Helper
{
    class SerialPortHelper
    {
        /// <summary>
        /// The machine's serial ports as menu texts in the form mBtnConnect_Click parses: a COMn
        /// port reads "Serial port (COMn)", /dev/ttyS&lt;n&gt; reads "/dev/ttyS&lt;n&gt; (COM&lt;n+1&gt;)"
        /// (COM1 is /dev/ttyS0); any other name is listed as it is.
        /// </summary>
        public static string[] GetSerialPort()
        {
            return SerialPort.GetPortNames().Select(MenuText).ToArray();
        }

        static string MenuText(string name)
        {
            if (name.StartsWith("COM"))
                return "Serial port (" + name + ")";
            int n;
            if (name.StartsWith("/dev/ttyS") && int.TryParse(name.Substring(9), out n))
                return name + " (COM" + (n + 1) + ")";
            return name;
        }
    }
}
