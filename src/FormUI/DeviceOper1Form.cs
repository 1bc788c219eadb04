using QRCode_Reader.Configer;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Device page: address, door time, switches and baud rate.
    /// </summary>
    public class DeviceOper1Form : CfgPageForm<DeviceOper1FormCfgParameters>
    {
    }
}
