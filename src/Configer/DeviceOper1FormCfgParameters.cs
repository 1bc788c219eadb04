namespace QRCode_Reader.Configer
{
    /// <summary>
    /// Values shown on DeviceOper1Form (device address, door time, switches, baud rate).
    /// </summary>
    public class DeviceOper1FormCfgParameters
    {
        public string IsUsingBroadcastAddress { get; set; }
        public string BroadcastAddress { get; set; }
        public string RS485AddressValue { get; set; }
        public string OpenDoorDurationTime { get; set; }
        public string SerialNumber { get; set; }
        public string RS485FunctionSwitch { get; set; }
        public string RS485AutWorkSwitch { get; set; }
        public string WGFunctionSwitch { get; set; }
        public string ReaderWorkMode { get; set; }
        public string HIDFunctionSwitch { get; set; }
        public string Baudrate { get; set; }
    }
}
