namespace QRCode_Reader.Configer
{
    /// <summary>
    /// Values shown on DeviceOper2Form (QR code and Wiegand output).
    /// </summary>
    public class DeviceOper2FormCfgParameters
    {
        public string QRCodeDecodeKey { get; set; }
        public string QRCodeEffectiveTime { get; set; }
        public string QRCodeDoorID { get; set; }
        public string QRCodeMode { get; set; }
        public string QRCodeLedMode { get; set; }
        public string WGMode { get; set; }
        public string WGWidth { get; set; }
        public string WGFormat { get; set; }
        public string WGInterval { get; set; }
        public string WGIsCheck { get; set; }
        public string RepeatTime { get; set; }
    }
}
