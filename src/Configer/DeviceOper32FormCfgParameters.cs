namespace QRCode_Reader.Configer
{
    /// <summary>
    /// Values shown on DeviceOper32Form (card reading, developer mode).
    /// </summary>
    public class DeviceOper32FormCfgParameters
    {
        public string CpuAid { get; set; }
        public string CpuFid { get; set; }
        public string CpuKid { get; set; }
        public string CpuKey { get; set; }
        public string MfStartBlock { get; set; }
        public string MfStartByte { get; set; }
        public string MfKey { get; set; }
        public string ReadCardMode { get; set; }
        public string PriorSelect { get; set; }
        public string IsReadCpu { get; set; }
        public string CpuSelect { get; set; }
        public string IsReadMf { get; set; }
        public string MfSelect { get; set; }
        public string IsReadSf { get; set; }
        public string SfSelect { get; set; }
        public string IsRead15693 { get; set; }
        public string I5693Select { get; set; }
        public string ContentStart { get; set; }
        public string ContentLength { get; set; }
        public string ContentReserve { get; set; }
        public string Uid4StartByte { get; set; }
        public string Uid4Length { get; set; }
        public string Uid4Reserve { get; set; }
        public string Uid8StartByte { get; set; }
        public string Uid8Length { get; set; }
        public string Uid8Reserve { get; set; }
        public string MifareUIDAuthKey { get; set; }
        public string CPUUIDAuthKey { get; set; }
        public string check_NFC;
        public string Check_NFC { get { return check_NFC; } set { check_NFC = value; } }
        public string Check_ID { get; set; }
        public string Combox_ID { get; set; }
        public string Check_aplus { get; set; }
    }
}
