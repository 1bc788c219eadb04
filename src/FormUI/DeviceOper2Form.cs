using QRCode_Reader.Configer;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// QR code and Wiegand page.
    /// </summary>
    public class DeviceOper2Form : CfgPageForm<DeviceOper2FormCfgParameters>
    {
    }
}
