using QRCode_Reader.Configer;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Reader page: door control, welcome text and voice.
    /// </summary>
    public class ReaderOperForm : CfgPageForm<ReaderOperFormCfgParameters>
    {
    }
}
