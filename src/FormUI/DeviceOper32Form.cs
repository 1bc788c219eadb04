using QRCode_Reader.Configer;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Card reading page for developer mode (adds content, UID and auth key settings).
    /// </summary>
    public class DeviceOper32Form : CfgPageForm<DeviceOper32FormCfgParameters>
    {
    }
}
