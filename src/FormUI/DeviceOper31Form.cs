using QRCode_Reader.Configer;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Card reading page for normal mode.
    /// </summary>
    public class DeviceOper31Form : CfgPageForm<DeviceOper31FormCfgParameters>
    {
    }
}
