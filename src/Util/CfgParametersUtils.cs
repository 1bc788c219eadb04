/*
 * Converts configuration between the live settings pages and one flat PageConfigerParameters
 * record of string values, in both directions, and also builds preset records. GetCfgParameters
 * asks FormFactory for each page, reads its settings object and copies each field into the record
 * under a SettingN_ name. ShowCfgParameters reads a JSON file through JsonUtils, deserializes the
 * record, splits it back into per-page settings objects and pushes them into the pages. A mode
 * flag on page 3 decides which of two card sub-pages supplies the card fields when saving, while
 * loading fills both. Failures are logged through LogcatService and returned as null or false
 * instead of being thrown.
 */
using System;
using QRCode_Reader.Configer;
using QRCode_Reader.Factory;
using QRCode_Reader.FormUI;
using QRCode_Reader.Service;

namespace QRCode_Reader.Util
{
    /// <summary>
    /// Every member is static and the pages are fetched from FormFactory on each call, so the class
    /// keeps no state between calls.
    /// </summary>
    internal class CfgParametersUtils
    {
        /// <summary>
        /// Builds the record from the current page contents. All pages are fetched, and their
        /// settings objects read and null-checked, before any field is copied. A missing page or
        /// settings object therefore ends the method before the record is filled. The thrown
        /// message names the page, the catch logs it, and the caller receives null rather than a
        /// partly filled record.
        /// </summary>
        public static PageConfigerParameters GetCfgParameters()
        {
            try
            {
                // Only one of the two card sub-page objects is ever assigned, depending on page
                // 3's mode, and the other stays null for the whole call.
                DeviceOper1FormCfgParameters deviceOper1FormCfgParameters = null;
                DeviceOper2FormCfgParameters deviceOper2FormCfgParameters = null;
                DeviceOper32FormCfgParameters deviceOper32FormCfgParameters = null;
                DeviceOper31FormCfgParameters deviceOper31FormCfgParameters = null;
                ReaderOperFormCfgParameters readerOperFormCfgParameters = null;
                // Each SettingN_ field used in this method is assigned on both mode paths, so the
                // record's content depends only on the pages and the mode.
                PageConfigerParameters pageConfigerParameters = new PageConfigerParameters();
                // The factory result is cast directly. A null result passes the cast and is caught
                // by the check below, while an object of another type throws InvalidCastException,
                // which the catch also turns into a null return.
                var deviceOper1Form = (DeviceOper1Form) FormFactory.CreateForm((int) FormFactory.Form.FORM_DEVICE_1);
                if (deviceOper1Form == null)
                {
                    throw new Exception("子窗体1对象为空");
                }
                // The page's own GetCfgParameters supplies the values, and a null result is
                // treated the same as a missing page.
                deviceOper1FormCfgParameters = deviceOper1Form.GetCfgParameters();
                if (deviceOper1FormCfgParameters == null)
                {
                    throw new Exception("子窗体1页面参数为空");
                }

                var deviceOper2Form = (DeviceOper2Form) FormFactory.CreateForm((int) FormFactory.Form.FORM_DEVICE_2);
                if (deviceOper2Form == null)
                {
                    throw new Exception("子窗体2对象为空");
                }
                deviceOper2FormCfgParameters = deviceOper2Form.GetCfgParameters();
                if (deviceOper2FormCfgParameters == null)
                {
                    throw new Exception("子窗体2页面参数为空");
                }
                // 获取连接模式
                var deviceOper3Form = (DeviceOper3Form) FormFactory.CreateForm((int) FormFactory.Form.FORM_DEVICE_3);
                // Page 3 contributes no settings object of its own; only its boolean mode is read,
                // here and again when the card fields are copied.
                if (deviceOper3Form == null)
                {
                    throw new Exception("子窗体3对象为空");
                }
                // True selects sub-page 3_2 and stores Setting3_IsOpenDevelopMode as "true"; false
                // selects 3_1 and stores "false". ShowCfgParameters passes exactly these strings
                // to Convert.ToBoolean to restore the mode.
                if (deviceOper3Form.GetMode())
                {
                    // Card sub-pages come from CreateDeviceForm with the DeviceForm enumeration,
                    // not from CreateForm like the top-level pages.
                    var deviceOper32Form = (DeviceOper32Form) FormFactory.CreateDeviceForm((int)FormFactory.DeviceForm.FORM_DEVICE_32);
                    if (deviceOper32Form == null)
                    {
                        throw new Exception("子窗体3_2对象为空");
                    }
                    deviceOper32FormCfgParameters = deviceOper32Form.GetCfgParameters();
                    if (deviceOper32FormCfgParameters == null)
                    {
                        throw new Exception("子窗体3_2页面参数为空");
                    }
                    pageConfigerParameters.Setting3_IsOpenDevelopMode = "true";
                }
                else
                {
                    // On this path only sub-page 3_1 is created and read, so whatever sub-page 3_2
                    // currently shows is not saved.
                    var deviceOper31Form = (DeviceOper31Form)FormFactory.CreateDeviceForm((int)FormFactory.DeviceForm.FORM_DEVICE_31);
                    if (deviceOper31Form == null)
                    {
                        throw new Exception("子窗体3_1对象为空");
                    }
                    deviceOper31FormCfgParameters = deviceOper31Form.GetCfgParameters();
                    if (deviceOper31FormCfgParameters == null)
                    {
                        throw new Exception("子窗体3_1页面参数为空");
                    }
                    pageConfigerParameters.Setting3_IsOpenDevelopMode = "false";
                }
                // The reader page is fetched under FormFactory.Form.FORM_4 and checked like the
                // others; copying begins only after this last check passes.
                var readerOperForm = (ReaderOperForm) FormFactory.CreateForm((int) FormFactory.Form.FORM_4);
                if (readerOperForm == null)
                {
                    throw new Exception("子窗体4对象为空");
                }
                readerOperFormCfgParameters = readerOperForm.GetCfgParameters();
                if (readerOperFormCfgParameters == null)
                {
                    throw new Exception("子窗体4页面参数为空");
                }
                //子窗体1参数
                pageConfigerParameters.Setting1_IsUsingBroadcastAddress =
                    deviceOper1FormCfgParameters.IsUsingBroadcastAddress;
                // Page 1 fields are copied one to one, without conversion, under the Setting1_
                // prefix with unchanged names. ShowCfgParameters does the exact reverse mapping,
                // so a field added here must also be added there.
                pageConfigerParameters.Setting1_BroadcastAddress =
                    deviceOper1FormCfgParameters.BroadcastAddress;
                pageConfigerParameters.Setting1_RS485AddressValue =
                    deviceOper1FormCfgParameters.RS485AddressValue;
                pageConfigerParameters.Setting1_OpenDoorDurationTime =
                    deviceOper1FormCfgParameters.OpenDoorDurationTime;
                pageConfigerParameters.Setting1_SerialNumber =
                    deviceOper1FormCfgParameters.SerialNumber;
                pageConfigerParameters.Setting1_RS485FunctionSwitch =
                    deviceOper1FormCfgParameters.RS485FunctionSwitch;
                pageConfigerParameters.Setting1_RS485AutWorkSwitch =
                    deviceOper1FormCfgParameters.RS485AutWorkSwitch;
                pageConfigerParameters.Setting1_WGFunctionSwitch =
                    deviceOper1FormCfgParameters.WGFunctionSwitch;
                pageConfigerParameters.Setting1_ReaderWorkMode =
                    deviceOper1FormCfgParameters.ReaderWorkMode;
                pageConfigerParameters.Setting1_HIDFunctionSwitch =
                    deviceOper1FormCfgParameters.HIDFunctionSwitch;
                pageConfigerParameters.Setting1_Baudrate = deviceOper1FormCfgParameters.Baudrate;
                //子窗体2参数
                pageConfigerParameters.Setting2_QRCodeDecodeKey =
                    deviceOper2FormCfgParameters.QRCodeDecodeKey;
                // Page 2 fields follow the same one-to-one pattern under the Setting2_ prefix.
                pageConfigerParameters.Setting2_QRCodeEffectiveTime =
                    deviceOper2FormCfgParameters.QRCodeEffectiveTime;
                pageConfigerParameters.Setting2_QRCodeDoorID = deviceOper2FormCfgParameters.QRCodeDoorID;
                pageConfigerParameters.Setting2_QRCodeMode = deviceOper2FormCfgParameters.QRCodeMode;
                pageConfigerParameters.Setting2_QRCodeLedMode = deviceOper2FormCfgParameters.QRCodeLedMode;
                pageConfigerParameters.Setting2_WGMode = deviceOper2FormCfgParameters.WGMode;
                pageConfigerParameters.Setting2_WGWidth = deviceOper2FormCfgParameters.WGWidth;
                pageConfigerParameters.Setting2_WGFormat = deviceOper2FormCfgParameters.WGFormat;
                pageConfigerParameters.Setting2_WGInterval = deviceOper2FormCfgParameters.WGInterval;
                // After WGIsCheck comes the one page 2 field whose name changes: RepeatTime is
                // stored as Setting2_QRRepeatTime, and ShowCfgParameters maps it back under that
                // name.
                pageConfigerParameters.Setting2_WGIsCheck = deviceOper2FormCfgParameters.WGIsCheck;
                //QR码重复读卡时间
                pageConfigerParameters.Setting2_QRRepeatTime = deviceOper2FormCfgParameters.RepeatTime;


                // This second GetMode call must return the same value as the first. Only the
                // matching sub-page's settings object was loaded, and the other variable is still
                // null at this point.
                if (deviceOper3Form.GetMode())
                {
                    //子窗体3-2
                    pageConfigerParameters.Setting3_CpuAid =
                    deviceOper32FormCfgParameters.CpuAid;
                    // Sub-page 3_2 supplies every Setting3_ card field from its own settings
                    // object. A few names differ between page and record: I5693Select becomes
                    // Setting3_15693Select, and the ID group below maps Check_NFC, Check_ID and
                    // Combox_ID to Setting3_NFC, Setting3_IsReadID and Setting3_IDSelect.
                    pageConfigerParameters.Setting3_CpuFid =
                        deviceOper32FormCfgParameters.CpuFid;
                    pageConfigerParameters.Setting3_CpuKid =
                        deviceOper32FormCfgParameters.CpuKid;
                    pageConfigerParameters.Setting3_CpuKey =
                        deviceOper32FormCfgParameters.CpuKey;
                    pageConfigerParameters.Setting3_MfStartBlock =
                        deviceOper32FormCfgParameters.MfStartBlock;
                    pageConfigerParameters.Setting3_MfStartByte =
                        deviceOper32FormCfgParameters.MfStartByte;
                    pageConfigerParameters.Setting3_MfKey = deviceOper32FormCfgParameters.MfKey;
                    pageConfigerParameters.Setting3_ReadCardMode =
                        deviceOper32FormCfgParameters.ReadCardMode;
                    pageConfigerParameters.Setting3_PriorSelect =
                        deviceOper32FormCfgParameters.PriorSelect;
                    pageConfigerParameters.Setting3_IsReadCpu =
                        deviceOper32FormCfgParameters.IsReadCpu;
                    pageConfigerParameters.Setting3_CpuSelect =
                        deviceOper32FormCfgParameters.CpuSelect;
                    pageConfigerParameters.Setting3_IsReadMf = deviceOper32FormCfgParameters.IsReadMf;
                    pageConfigerParameters.Setting3_MfSelect = deviceOper32FormCfgParameters.MfSelect;
                    pageConfigerParameters.Setting3_IsReadSf = deviceOper32FormCfgParameters.IsReadSf;
                    pageConfigerParameters.Setting3_SfSelect = deviceOper32FormCfgParameters.SfSelect;
                    pageConfigerParameters.Setting3_IsRead15693 =
                        deviceOper32FormCfgParameters.IsRead15693;
                    pageConfigerParameters.Setting3_15693Select =
                        deviceOper32FormCfgParameters.I5693Select;
                    // 卡内容读取参数
                    pageConfigerParameters.Setting3_ContentStart = deviceOper32FormCfgParameters.ContentStart;
                    // The content, 4-byte UID, 8-byte UID and auth key values are read only from
                    // the 3_2 settings object; the 3_1 path below writes fixed strings for them
                    // instead.
                    pageConfigerParameters.Setting3_ContentLength = deviceOper32FormCfgParameters.ContentLength;
                    pageConfigerParameters.Setting3_ContentReserve = deviceOper32FormCfgParameters.ContentReserve;
                    //4字节UID读取参数
                    pageConfigerParameters.Setting3_4UidStartByte = deviceOper32FormCfgParameters.Uid4StartByte;
                    pageConfigerParameters.Setting3_4UidLength = deviceOper32FormCfgParameters.Uid4Length;
                    pageConfigerParameters.Setting3_4UidReserve = deviceOper32FormCfgParameters.Uid4Reserve;
                    //8字节UID读取参数
                    pageConfigerParameters.Setting3_8UidStartByte = deviceOper32FormCfgParameters.Uid8StartByte;
                    pageConfigerParameters.Setting3_8UidLength = deviceOper32FormCfgParameters.Uid8Length;
                    pageConfigerParameters.Setting3_8UidReserve = deviceOper32FormCfgParameters.Uid8Reserve;
                    // Authkey
                    pageConfigerParameters.Setting3_MifareUIDAuthKey = deviceOper32FormCfgParameters.MifareUIDAuthKey;
                    pageConfigerParameters.Setting3_CPUUIDAuthKey = deviceOper32FormCfgParameters.CPUUIDAuthKey;
                    // ID
                    pageConfigerParameters.Setting3_NFC = deviceOper32FormCfgParameters.Check_NFC;
                    // The NFC, ID and A+ values exist on both sub-pages, so unlike the content and
                    // UID fields they are taken from the page on either path.
                    pageConfigerParameters.Setting3_IsReadID = deviceOper32FormCfgParameters.Check_ID;
                    pageConfigerParameters.Setting3_IDSelect = deviceOper32FormCfgParameters.Combox_ID;
                    // A+
                    pageConfigerParameters.Setting3_IsReadAplus = deviceOper32FormCfgParameters.Check_aplus;
                }
                else
                {
                    //子窗体3-1
                    pageConfigerParameters.Setting3_CpuAid =
                        deviceOper31FormCfgParameters.CpuAid;
                    // Sub-page 3_1 supplies the CPU, Mifare, selection and 15693 fields under the
                    // same names as 3_2, so these lines mirror the branch above one for one.
                    pageConfigerParameters.Setting3_CpuFid =
                        deviceOper31FormCfgParameters.CpuFid;
                    pageConfigerParameters.Setting3_CpuKid =
                        deviceOper31FormCfgParameters.CpuKid;
                    pageConfigerParameters.Setting3_CpuKey =
                        deviceOper31FormCfgParameters.CpuKey;
                    pageConfigerParameters.Setting3_MfStartBlock =
                        deviceOper31FormCfgParameters.MfStartBlock;
                    pageConfigerParameters.Setting3_MfStartByte =
                        deviceOper31FormCfgParameters.MfStartByte;
                    pageConfigerParameters.Setting3_MfKey = deviceOper31FormCfgParameters.MfKey;
                    pageConfigerParameters.Setting3_ReadCardMode =
                        deviceOper31FormCfgParameters.ReadCardMode;
                    pageConfigerParameters.Setting3_PriorSelect =
                        deviceOper31FormCfgParameters.PriorSelect;
                    pageConfigerParameters.Setting3_IsReadCpu =
                        deviceOper31FormCfgParameters.IsReadCpu;
                    pageConfigerParameters.Setting3_CpuSelect =
                        deviceOper31FormCfgParameters.CpuSelect;
                    pageConfigerParameters.Setting3_IsReadMf = deviceOper31FormCfgParameters.IsReadMf;
                    pageConfigerParameters.Setting3_MfSelect = deviceOper31FormCfgParameters.MfSelect;
                    pageConfigerParameters.Setting3_IsReadSf = deviceOper31FormCfgParameters.IsReadSf;
                    pageConfigerParameters.Setting3_SfSelect = deviceOper31FormCfgParameters.SfSelect;
                    pageConfigerParameters.Setting3_IsRead15693 =
                        deviceOper31FormCfgParameters.IsRead15693;
                    pageConfigerParameters.Setting3_15693Select =
                        deviceOper31FormCfgParameters.I5693Select;
                    // 卡内容读取参数
                    pageConfigerParameters.Setting3_ContentStart = "0";
                    // With 3_1 selected, the content, UID and auth key fields are written as fixed
                    // strings equal to the values in all three presets, for example ContentLength
                    // "7" and 8-byte UID start "4". A file saved in this mode always carries these
                    // values, whatever sub-page 3_2 shows.
                    pageConfigerParameters.Setting3_ContentLength = "7";
                    pageConfigerParameters.Setting3_ContentReserve = "0";
                    //4字节UID读取参数
                    pageConfigerParameters.Setting3_4UidStartByte = "0";
                    pageConfigerParameters.Setting3_4UidLength = "3";
                    pageConfigerParameters.Setting3_4UidReserve = "0";
                    //8字节UID读取参数
                    pageConfigerParameters.Setting3_8UidStartByte = "4";
                    pageConfigerParameters.Setting3_8UidLength = "3";
                    pageConfigerParameters.Setting3_8UidReserve = "0";
                    // Authkey
                    pageConfigerParameters.Setting3_MifareUIDAuthKey = "0";
                    pageConfigerParameters.Setting3_CPUUIDAuthKey = "0";
                    // ID
                    pageConfigerParameters.Setting3_NFC = deviceOper31FormCfgParameters.Check_NFC;
                    pageConfigerParameters.Setting3_IsReadID = deviceOper31FormCfgParameters.Check_ID;
                    pageConfigerParameters.Setting3_IDSelect = deviceOper31FormCfgParameters.Combox_ID;
                    // A+
                    pageConfigerParameters.Setting3_IsReadAplus = deviceOper31FormCfgParameters.Check_aplus;
                }
                //子窗体4参数
                pageConfigerParameters.Setting4_DoorControlMode =
                    readerOperFormCfgParameters.DoorControlMode;
                // Page 4 fields are copied under the Setting4_ prefix with unchanged names,
                // matching the reverse copy in ShowCfgParameters.
                pageConfigerParameters.Setting4_WelcomeText =
                    readerOperFormCfgParameters.WelcomeText;
                pageConfigerParameters.Setting4_OperateCode =
                    readerOperFormCfgParameters.OperateCode;
                pageConfigerParameters.Setting4_TextEncoding =
                    readerOperFormCfgParameters.TextEncoding;
                pageConfigerParameters.Setting4_VoiceType = readerOperFormCfgParameters.VoiceType;
                // The record reached here holds the page 1, 2 and 4 values plus the card fields of
                // whichever sub-page the mode chose.
                return pageConfigerParameters;
            }
            catch (Exception ex)
            {
                // Any failure is logged here and reported as null, whether a null check above, a
                // failed cast or a throwing getter. Callers must check for null before using or
                // saving the record.
                LogcatService.WriteLogcat(ex);
                return null;
            }
        }

        /// <summary>
        /// Loads a configuration file into the pages and reports success as a bool. The file's
        /// record is first split into five fresh settings objects: pages 1, 2 and 4 plus both card
        /// sub-pages. Then the pages are fetched and updated. False means the path was null or
        /// something threw, and any exception has already been logged.
        /// </summary>
        public static bool ShowCfgParameters(string cfgFilePath)
        {
            try
            {
                // A null path returns false without logging. An empty or missing path instead
                // fails when JsonUtils opens the file, and that exception is logged below.
                if (cfgFilePath == null)
                {
                    return false;
                }


                // ReadJsonFile closes its streams and rethrows any I/O error, so a missing or
                // locked file ends up in this method's catch.
                string strDoMain = JsonUtils.ReadJsonFile(cfgFilePath);
                // New settings objects are created on every call, so nothing carries over from an
                // earlier load; each is filled only from the file's record.
                DeviceOper1FormCfgParameters deviceOper1FormCfgParameters = new DeviceOper1FormCfgParameters();
                DeviceOper2FormCfgParameters deviceOper2FormCfgParameters = new DeviceOper2FormCfgParameters();
                DeviceOper32FormCfgParameters deviceOper32FormCfgParameters = new DeviceOper32FormCfgParameters();
                DeviceOper31FormCfgParameters deviceOper31FormCfgParameters = new DeviceOper31FormCfgParameters();
                ReaderOperFormCfgParameters readerOperFormCfgParameters = new ReaderOperFormCfgParameters();
                // JsonToDoMain returns object, hence the cast. Properties absent from the JSON
                // leave the matching record fields at their initial values, and those are copied
                // into the pages as they are. If the text deserializes to null, the first property
                // read below throws and the method returns false.
                PageConfigerParameters pageConfigerParameters = (PageConfigerParameters)JsonUtils.JsonToDoMain<PageConfigerParameters>(strDoMain);

                //子窗体1参数
                deviceOper1FormCfgParameters.IsUsingBroadcastAddress =
                    pageConfigerParameters.Setting1_IsUsingBroadcastAddress;
                // This is the exact reverse of the Setting1_ copy in GetCfgParameters.
                deviceOper1FormCfgParameters.BroadcastAddress =
                    pageConfigerParameters.Setting1_BroadcastAddress;
                deviceOper1FormCfgParameters.RS485AddressValue =
                    pageConfigerParameters.Setting1_RS485AddressValue;
                deviceOper1FormCfgParameters.OpenDoorDurationTime =
                    pageConfigerParameters.Setting1_OpenDoorDurationTime;
                deviceOper1FormCfgParameters.SerialNumber =
                    pageConfigerParameters.Setting1_SerialNumber;
                deviceOper1FormCfgParameters.RS485FunctionSwitch =
                    pageConfigerParameters.Setting1_RS485FunctionSwitch;
                deviceOper1FormCfgParameters.RS485AutWorkSwitch =
                    pageConfigerParameters.Setting1_RS485AutWorkSwitch;
                deviceOper1FormCfgParameters.WGFunctionSwitch =
                    pageConfigerParameters.Setting1_WGFunctionSwitch;
                deviceOper1FormCfgParameters.ReaderWorkMode =
                    pageConfigerParameters.Setting1_ReaderWorkMode;
                deviceOper1FormCfgParameters.HIDFunctionSwitch =
                    pageConfigerParameters.Setting1_HIDFunctionSwitch;
                deviceOper1FormCfgParameters.Baudrate = pageConfigerParameters.Setting1_Baudrate;
                //子窗体2参数
                deviceOper2FormCfgParameters.QRCodeDecodeKey =
                    pageConfigerParameters.Setting2_QRCodeDecodeKey;
                deviceOper2FormCfgParameters.QRCodeEffectiveTime =
                    pageConfigerParameters.Setting2_QRCodeEffectiveTime;
                deviceOper2FormCfgParameters.QRCodeDoorID =
                    pageConfigerParameters.Setting2_QRCodeDoorID;
                deviceOper2FormCfgParameters.QRCodeMode =
                    pageConfigerParameters.Setting2_QRCodeMode;
                deviceOper2FormCfgParameters.QRCodeLedMode =
                    pageConfigerParameters.Setting2_QRCodeLedMode;
                deviceOper2FormCfgParameters.WGMode = pageConfigerParameters.Setting2_WGMode;
                deviceOper2FormCfgParameters.WGWidth = pageConfigerParameters.Setting2_WGWidth;
                deviceOper2FormCfgParameters.WGFormat = pageConfigerParameters.Setting2_WGFormat;
                deviceOper2FormCfgParameters.WGInterval = pageConfigerParameters.Setting2_WGInterval;
                // Next, Setting2_QRRepeatTime maps back to RepeatTime, the one renamed page 2
                // field.
                deviceOper2FormCfgParameters.WGIsCheck = pageConfigerParameters.Setting2_WGIsCheck;
                //QR码重复读卡时间
                deviceOper2FormCfgParameters.RepeatTime = pageConfigerParameters.Setting2_QRRepeatTime;
                //子窗体3-2
                deviceOper32FormCfgParameters.CpuAid =
                pageConfigerParameters.Setting3_CpuAid;
                // Both card sub-page objects are filled from the same Setting3_ values regardless
                // of the saved mode, so after loading both sub-pages hold the file's card
                // settings, not only the one the mode selects.
                deviceOper32FormCfgParameters.CpuFid =
                    pageConfigerParameters.Setting3_CpuFid;
                deviceOper32FormCfgParameters.CpuKid =
                    pageConfigerParameters.Setting3_CpuKid;
                deviceOper32FormCfgParameters.CpuKey =
                    pageConfigerParameters.Setting3_CpuKey;
                deviceOper32FormCfgParameters.MfStartBlock =
                    pageConfigerParameters.Setting3_MfStartBlock;
                deviceOper32FormCfgParameters.MfStartByte =
                    pageConfigerParameters.Setting3_MfStartByte;
                deviceOper32FormCfgParameters.MfKey = pageConfigerParameters.Setting3_MfKey;
                deviceOper32FormCfgParameters.ReadCardMode =
                    pageConfigerParameters.Setting3_ReadCardMode;
                deviceOper32FormCfgParameters.PriorSelect =
                    pageConfigerParameters.Setting3_PriorSelect;
                deviceOper32FormCfgParameters.IsReadCpu =
                    pageConfigerParameters.Setting3_IsReadCpu;
                deviceOper32FormCfgParameters.CpuSelect =
                    pageConfigerParameters.Setting3_CpuSelect;
                deviceOper32FormCfgParameters.IsReadMf = pageConfigerParameters.Setting3_IsReadMf;
                deviceOper32FormCfgParameters.MfSelect = pageConfigerParameters.Setting3_MfSelect;
                deviceOper32FormCfgParameters.IsReadSf = pageConfigerParameters.Setting3_IsReadSf;
                deviceOper32FormCfgParameters.SfSelect = pageConfigerParameters.Setting3_SfSelect;
                deviceOper32FormCfgParameters.IsRead15693 =
                    pageConfigerParameters.Setting3_IsRead15693;
                deviceOper32FormCfgParameters.I5693Select =
                    pageConfigerParameters.Setting3_15693Select;
                deviceOper32FormCfgParameters.check_NFC = pageConfigerParameters.Setting3_NFC;
                // 卡内容读取参数
                deviceOper32FormCfgParameters.ContentStart = pageConfigerParameters.Setting3_ContentStart;
                // The content, UID and auth key values are copied only into the 3_2 object,
                // mirroring GetCfgParameters, which reads them only from that sub-page.
                deviceOper32FormCfgParameters.ContentLength = pageConfigerParameters.Setting3_ContentLength;
                deviceOper32FormCfgParameters.ContentReserve = pageConfigerParameters.Setting3_ContentReserve;
                //4字节UID读取参数
                deviceOper32FormCfgParameters.Uid4StartByte = pageConfigerParameters.Setting3_4UidStartByte;
                deviceOper32FormCfgParameters.Uid4Length = pageConfigerParameters.Setting3_4UidLength;
                deviceOper32FormCfgParameters.Uid4Reserve = pageConfigerParameters.Setting3_4UidReserve;
                //8字节UID读取参数
                deviceOper32FormCfgParameters.Uid8StartByte = pageConfigerParameters.Setting3_8UidStartByte;
                deviceOper32FormCfgParameters.Uid8Length = pageConfigerParameters.Setting3_8UidLength;
                deviceOper32FormCfgParameters.Uid8Reserve = pageConfigerParameters.Setting3_8UidReserve;
                // Authkey
                deviceOper32FormCfgParameters.MifareUIDAuthKey = pageConfigerParameters.Setting3_MifareUIDAuthKey;
                deviceOper32FormCfgParameters.CPUUIDAuthKey = pageConfigerParameters.Setting3_CPUUIDAuthKey;
                // ID
                deviceOper32FormCfgParameters.Check_NFC = pageConfigerParameters.Setting3_NFC;
                // The ID group maps back by the differing names: Setting3_IsReadID to Check_ID,
                // Setting3_IDSelect to Combox_ID and Setting3_IsReadAplus to Check_aplus.
                deviceOper32FormCfgParameters.Check_ID = pageConfigerParameters.Setting3_IsReadID;
                deviceOper32FormCfgParameters.Combox_ID = pageConfigerParameters.Setting3_IDSelect;
                // A+
                deviceOper32FormCfgParameters.Check_aplus = pageConfigerParameters.Setting3_IsReadAplus;

                //子窗体3-1
                deviceOper31FormCfgParameters.CpuAid =
                    pageConfigerParameters.Setting3_CpuAid;
                // Sub-page 3_1 receives the same CPU, Mifare, selection, 15693, NFC, ID and A+
                // values as 3_2.
                deviceOper31FormCfgParameters.CpuFid =
                    pageConfigerParameters.Setting3_CpuFid;
                deviceOper31FormCfgParameters.CpuKid =
                    pageConfigerParameters.Setting3_CpuKid;
                deviceOper31FormCfgParameters.CpuKey =
                    pageConfigerParameters.Setting3_CpuKey;
                deviceOper31FormCfgParameters.MfStartBlock =
                    pageConfigerParameters.Setting3_MfStartBlock;
                deviceOper31FormCfgParameters.MfStartByte =
                    pageConfigerParameters.Setting3_MfStartByte;
                deviceOper31FormCfgParameters.MfKey = pageConfigerParameters.Setting3_MfKey;
                deviceOper31FormCfgParameters.ReadCardMode =
                    pageConfigerParameters.Setting3_ReadCardMode;
                deviceOper31FormCfgParameters.PriorSelect =
                    pageConfigerParameters.Setting3_PriorSelect;
                deviceOper31FormCfgParameters.IsReadCpu =
                    pageConfigerParameters.Setting3_IsReadCpu;
                deviceOper31FormCfgParameters.CpuSelect =
                    pageConfigerParameters.Setting3_CpuSelect;
                deviceOper31FormCfgParameters.IsReadMf = pageConfigerParameters.Setting3_IsReadMf;
                deviceOper31FormCfgParameters.MfSelect = pageConfigerParameters.Setting3_MfSelect;
                deviceOper31FormCfgParameters.IsReadSf = pageConfigerParameters.Setting3_IsReadSf;
                deviceOper31FormCfgParameters.SfSelect = pageConfigerParameters.Setting3_SfSelect;
                deviceOper31FormCfgParameters.IsRead15693 =
                    pageConfigerParameters.Setting3_IsRead15693;
                deviceOper31FormCfgParameters.I5693Select =
                    pageConfigerParameters.Setting3_15693Select;
                deviceOper31FormCfgParameters.Check_NFC = pageConfigerParameters.Setting3_NFC;
                deviceOper31FormCfgParameters.Check_ID = pageConfigerParameters.Setting3_IsReadID;
                deviceOper31FormCfgParameters.Combox_ID = pageConfigerParameters.Setting3_IDSelect;
                deviceOper31FormCfgParameters.Check_aplus = pageConfigerParameters.Setting3_IsReadAplus;

                //子窗体4参数
                readerOperFormCfgParameters.DoorControlMode =
                    pageConfigerParameters.Setting4_DoorControlMode;
                // Page 4 values are copied back under their unprefixed names.
                readerOperFormCfgParameters.WelcomeText =
                    pageConfigerParameters.Setting4_WelcomeText;
                readerOperFormCfgParameters.OperateCode =
                    pageConfigerParameters.Setting4_OperateCode;
                readerOperFormCfgParameters.TextEncoding =
                    pageConfigerParameters.Setting4_TextEncoding;
                readerOperFormCfgParameters.VoiceType = pageConfigerParameters.Setting4_VoiceType;

                // All pages are fetched and null-checked, and the mode value is parsed, before any
                // SetCfgParameters call, so a missing page or a mode that Convert.ToBoolean rejects
                // leaves every page unchanged. After that the pages are updated one by one. Both
                // card pages receive the file's values whatever the mode, and SetMode is applied
                // after them.
                var deviceOper1Form = (DeviceOper1Form)FormFactory.CreateForm((int)FormFactory.Form.FORM_DEVICE_1);
                if (deviceOper1Form == null)
                {
                    throw new Exception("子窗体1对象为空");
                }
                var deviceOper2Form = (DeviceOper2Form)FormFactory.CreateForm((int)FormFactory.Form.FORM_DEVICE_2);
                if (deviceOper2Form == null)
                {
                    throw new Exception("子窗体2对象为空");
                }
                var deviceOper3Form = (DeviceOper3Form)FormFactory.CreateForm((int)FormFactory.Form.FORM_DEVICE_3);
                if (deviceOper3Form == null)
                {
                    throw new Exception("子窗体3对象为空");
                }
                // Unlike GetCfgParameters, this method requires both card sub-pages whatever the
                // mode, so a missing 3_1 or 3_2 page fails the whole load.
                var deviceOper32Form = (DeviceOper32Form)FormFactory.CreateDeviceForm((int)FormFactory.DeviceForm.FORM_DEVICE_32);
                if (deviceOper32Form == null)
                {
                    throw new Exception("子窗体3_2对象为空");
                }
                var deviceOper31Form = (DeviceOper31Form)FormFactory.CreateDeviceForm((int)FormFactory.DeviceForm.FORM_DEVICE_31);
                if (deviceOper31Form == null)
                {
                    throw new Exception("子窗体3_1对象为空");
                }
                // After this last page check, the mode string is converted. Convert.ToBoolean
                // accepts "true" or "false" in any letter case, with surrounding white space, and
                // returns false for null. Text such as "1" throws FormatException, which the catch
                // turns into a false return before any page changes.
                var readerOperForm = (ReaderOperForm)FormFactory.CreateForm((int)FormFactory.Form.FORM_4);
                if (readerOperForm == null)
                {
                    throw new Exception("子窗体4对象为空");
                }
                //方式选择
                bool bMode = Convert.ToBoolean(pageConfigerParameters.Setting3_IsOpenDevelopMode);
                //子窗体1参数显示
                deviceOper1Form.SetCfgParameters(deviceOper1FormCfgParameters);
                //子窗体2参数显示
                deviceOper2Form.SetCfgParameters(deviceOper2FormCfgParameters);
                //子窗体3-2参数显示
                deviceOper32Form.SetCfgParameters(deviceOper32FormCfgParameters);
                //子窗体3-1参数显示
                deviceOper31Form.SetCfgParameters(deviceOper31FormCfgParameters);
                //子窗体3模式显示
                deviceOper3Form.SetMode(bMode);
                //子窗体4参数显示
                readerOperForm.SetCfgParameters(readerOperFormCfgParameters);

                // True is returned only after all six page updates and the mode change complete
                // without an exception. If one of them throws, pages updated before it keep the
                // new values and the method returns false.
                return true;
            }
            catch (Exception ex)
            {
                // Every failure except a null path is logged here before false is returned.
                LogcatService.WriteLogcat(ex);
                return false;
            }
        }



        /// <summary>
        /// Picks a preset by exact, case-sensitive match on the letter. "A" and "E" have their own
        /// presets; "M" and every other value, including null, lowercase "a" or an empty string,
        /// get preset M. The presets differ only in WGMode, WGFormat and the card read flags noted
        /// in each builder.
        /// </summary>
        public static PageConfigerParameters GetDefaultParameters(String verMode)
        {
            switch (verMode)
            {
                case "A":
                    return GetCfgParameters_A();
                case "E":
                    return GetCfgParameters_E();
                case "M":
                    return GetCfgParameters_M();
                default:
                    return GetCfgParameters_M();
            }
        }


        /// <summary>
        /// Preset A. The try wraps only assignments on a new record, so null comes back only if
        /// constructing or setting PageConfigerParameters throws. Values are strings in the form
        /// GetCfgParameters produces, such as "true" and "false" for flags.
        /// </summary>
        private static PageConfigerParameters GetCfgParameters_A()
        {
            try
            {
                PageConfigerParameters pageConfigerParameters = new PageConfigerParameters();

                // Page 1 values are identical in all three presets.
                pageConfigerParameters.Setting1_IsUsingBroadcastAddress = "true";
                pageConfigerParameters.Setting1_BroadcastAddress = "0";
                pageConfigerParameters.Setting1_RS485AddressValue = "255";
                pageConfigerParameters.Setting1_OpenDoorDurationTime = "5";
                pageConfigerParameters.Setting1_SerialNumber = "000000000000";
                pageConfigerParameters.Setting1_RS485FunctionSwitch = "1";
                pageConfigerParameters.Setting1_RS485AutWorkSwitch = "0";
                pageConfigerParameters.Setting1_WGFunctionSwitch = "1";
                pageConfigerParameters.Setting1_ReaderWorkMode = "0";
                pageConfigerParameters.Setting1_HIDFunctionSwitch = "0";
                pageConfigerParameters.Setting1_Baudrate = "0";


                //子窗体2参数
                pageConfigerParameters.Setting2_QRCodeDecodeKey = "12345678";
                pageConfigerParameters.Setting2_QRCodeEffectiveTime = "30";
                pageConfigerParameters.Setting2_QRCodeDoorID = "1";
                pageConfigerParameters.Setting2_QRCodeMode = "0";
                pageConfigerParameters.Setting2_QRCodeLedMode = "0";
                // WGMode and WGFormat are "1" in presets A and M and "0" in preset E; the other
                // page 2 values match across the presets.
                pageConfigerParameters.Setting2_WGMode = "1";
                pageConfigerParameters.Setting2_WGWidth = "39";
                pageConfigerParameters.Setting2_WGFormat = "1";
                pageConfigerParameters.Setting2_WGInterval = "10";
                pageConfigerParameters.Setting2_WGIsCheck = "1";
                pageConfigerParameters.Setting2_QRRepeatTime = "4";

                // Development mode is "false" in every preset, the string GetCfgParameters writes
                // when page 3's mode is off, so Convert.ToBoolean maps a preset to the 3_1 path.
                pageConfigerParameters.Setting3_IsOpenDevelopMode = "false";

                pageConfigerParameters.Setting3_CpuAid = "3F00";
                pageConfigerParameters.Setting3_CpuFid = "21";
                pageConfigerParameters.Setting3_CpuKid = "0";
                pageConfigerParameters.Setting3_CpuKey = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
                pageConfigerParameters.Setting3_MfStartBlock = "1";
                pageConfigerParameters.Setting3_MfStartByte = "0";
                pageConfigerParameters.Setting3_MfKey = "FFFFFFFFFFFF";
                pageConfigerParameters.Setting3_ReadCardMode = "9";
                pageConfigerParameters.Setting3_PriorSelect = "0";
                // Preset A leaves all four card-type read flags false, as does E, while M turns on
                // the CPU and Mifare flags.
                pageConfigerParameters.Setting3_IsReadCpu = "false";
                pageConfigerParameters.Setting3_CpuSelect = "0";
                pageConfigerParameters.Setting3_IsReadMf = "false";
                pageConfigerParameters.Setting3_MfSelect = "0";
                pageConfigerParameters.Setting3_IsReadSf = "false";
                pageConfigerParameters.Setting3_SfSelect = "0";
                pageConfigerParameters.Setting3_IsRead15693 = "false";
                pageConfigerParameters.Setting3_15693Select = "0";
                // 卡内容读取参数
                pageConfigerParameters.Setting3_ContentStart = "0";
                // The content, UID and auth key values in every preset equal the fixed strings
                // GetCfgParameters writes on the 3_1 path.
                pageConfigerParameters.Setting3_ContentLength = "7";
                pageConfigerParameters.Setting3_ContentReserve = "0";
                //4字节UID读取参数
                pageConfigerParameters.Setting3_4UidStartByte = "0";
                pageConfigerParameters.Setting3_4UidLength = "3";
                pageConfigerParameters.Setting3_4UidReserve = "0";
                //8字节UID读取参数
                pageConfigerParameters.Setting3_8UidStartByte = "4";
                pageConfigerParameters.Setting3_8UidLength = "3";
                pageConfigerParameters.Setting3_8UidReserve = "0";
                // Authkey
                pageConfigerParameters.Setting3_MifareUIDAuthKey = "0";
                pageConfigerParameters.Setting3_CPUUIDAuthKey = "0";
                // ID
                pageConfigerParameters.Setting3_NFC = "true";
                // Preset A is the only one with the A+ flag "true"; NFC is "true" and ID reading
                // is "false", as in M.
                pageConfigerParameters.Setting3_IsReadID = "false";
                pageConfigerParameters.Setting3_IDSelect = "0";
                // A+
                pageConfigerParameters.Setting3_IsReadAplus = "true";


                //子窗体4参数
                pageConfigerParameters.Setting4_DoorControlMode = "0";
                // Page 4 values, including the welcome text, are identical in all three presets.
                pageConfigerParameters.Setting4_WelcomeText = "您好";
                pageConfigerParameters.Setting4_OperateCode = "23";
                pageConfigerParameters.Setting4_TextEncoding = "0";
                pageConfigerParameters.Setting4_VoiceType = "0";

                return pageConfigerParameters;
            }
            catch (Exception ex)
            {
                // Logged and reported as null, which GetDefaultParameters passes straight to its
                // caller.
                LogcatService.WriteLogcat(ex);
                return null;
            }
        }

        /// <summary>
        /// Preset E matches preset A except that WGMode and WGFormat are "0", ID reading is "true"
        /// and the A+ flag is "false".
        /// </summary>
        private static PageConfigerParameters GetCfgParameters_E()
        {
            try
            {
                PageConfigerParameters pageConfigerParameters = new PageConfigerParameters();

                pageConfigerParameters.Setting1_IsUsingBroadcastAddress = "true";
                pageConfigerParameters.Setting1_BroadcastAddress = "0";
                pageConfigerParameters.Setting1_RS485AddressValue = "255";
                pageConfigerParameters.Setting1_OpenDoorDurationTime = "5";
                pageConfigerParameters.Setting1_SerialNumber = "000000000000";
                pageConfigerParameters.Setting1_RS485FunctionSwitch = "1";
                pageConfigerParameters.Setting1_RS485AutWorkSwitch = "0";
                pageConfigerParameters.Setting1_WGFunctionSwitch = "1";
                pageConfigerParameters.Setting1_ReaderWorkMode = "0";
                pageConfigerParameters.Setting1_HIDFunctionSwitch = "0";
                pageConfigerParameters.Setting1_Baudrate = "0";


                //子窗体2参数
                pageConfigerParameters.Setting2_QRCodeDecodeKey = "12345678";
                pageConfigerParameters.Setting2_QRCodeEffectiveTime = "30";
                pageConfigerParameters.Setting2_QRCodeDoorID = "1";
                pageConfigerParameters.Setting2_QRCodeMode = "0";
                pageConfigerParameters.Setting2_QRCodeLedMode = "0";
                // Here "0" replaces the "1" that A and M use, and WGFormat below differs the same
                // way.
                pageConfigerParameters.Setting2_WGMode = "0";
                pageConfigerParameters.Setting2_WGWidth = "39";
                pageConfigerParameters.Setting2_WGFormat = "0";
                pageConfigerParameters.Setting2_WGInterval = "10";
                pageConfigerParameters.Setting2_WGIsCheck = "1";
                pageConfigerParameters.Setting2_QRRepeatTime = "4";

                pageConfigerParameters.Setting3_IsOpenDevelopMode = "false";

                pageConfigerParameters.Setting3_CpuAid = "3F00";
                pageConfigerParameters.Setting3_CpuFid = "21";
                pageConfigerParameters.Setting3_CpuKid = "0";
                pageConfigerParameters.Setting3_CpuKey = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
                pageConfigerParameters.Setting3_MfStartBlock = "1";
                pageConfigerParameters.Setting3_MfStartByte = "0";
                pageConfigerParameters.Setting3_MfKey = "FFFFFFFFFFFF";
                pageConfigerParameters.Setting3_ReadCardMode = "9";
                pageConfigerParameters.Setting3_PriorSelect = "0";
                pageConfigerParameters.Setting3_IsReadCpu = "false";
                pageConfigerParameters.Setting3_CpuSelect = "0";
                pageConfigerParameters.Setting3_IsReadMf = "false";
                pageConfigerParameters.Setting3_MfSelect = "0";
                pageConfigerParameters.Setting3_IsReadSf = "false";
                pageConfigerParameters.Setting3_SfSelect = "0";
                pageConfigerParameters.Setting3_IsRead15693 = "false";
                pageConfigerParameters.Setting3_15693Select = "0";
                // 卡内容读取参数
                pageConfigerParameters.Setting3_ContentStart = "0";
                pageConfigerParameters.Setting3_ContentLength = "7";
                pageConfigerParameters.Setting3_ContentReserve = "0";
                //4字节UID读取参数
                pageConfigerParameters.Setting3_4UidStartByte = "0";
                pageConfigerParameters.Setting3_4UidLength = "3";
                pageConfigerParameters.Setting3_4UidReserve = "0";
                //8字节UID读取参数
                pageConfigerParameters.Setting3_8UidStartByte = "4";
                pageConfigerParameters.Setting3_8UidLength = "3";
                pageConfigerParameters.Setting3_8UidReserve = "0";
                // Authkey
                pageConfigerParameters.Setting3_MifareUIDAuthKey = "0";
                pageConfigerParameters.Setting3_CPUUIDAuthKey = "0";
                // ID
                pageConfigerParameters.Setting3_NFC = "true";
                // E is the only preset that turns ID reading on.
                pageConfigerParameters.Setting3_IsReadID = "true";
                pageConfigerParameters.Setting3_IDSelect = "0";
                // A+
                pageConfigerParameters.Setting3_IsReadAplus = "false";            

                //子窗体4参数
                pageConfigerParameters.Setting4_DoorControlMode = "0";
                pageConfigerParameters.Setting4_WelcomeText = "您好";
                pageConfigerParameters.Setting4_OperateCode = "23";
                pageConfigerParameters.Setting4_TextEncoding = "0";
                pageConfigerParameters.Setting4_VoiceType = "0";

                return pageConfigerParameters;
            }
            catch (Exception ex)
            {
                // As in the other builders, a failure is logged and null is returned.
                LogcatService.WriteLogcat(ex);
                return null;
            }
        }

        /// <summary>
        /// Preset M, also returned for any unrecognized letter, matches A except that CPU and
        /// Mifare reading are "true" and the A+ flag is "false".
        /// </summary>
        private static PageConfigerParameters GetCfgParameters_M()
        {
            try
            {
                PageConfigerParameters pageConfigerParameters = new PageConfigerParameters();

                pageConfigerParameters.Setting1_IsUsingBroadcastAddress = "true";
                pageConfigerParameters.Setting1_BroadcastAddress = "0";
                pageConfigerParameters.Setting1_RS485AddressValue = "255";
                pageConfigerParameters.Setting1_OpenDoorDurationTime = "5";
                pageConfigerParameters.Setting1_SerialNumber = "000000000000";
                pageConfigerParameters.Setting1_RS485FunctionSwitch = "1";
                pageConfigerParameters.Setting1_RS485AutWorkSwitch = "0";
                pageConfigerParameters.Setting1_WGFunctionSwitch = "1";
                pageConfigerParameters.Setting1_ReaderWorkMode = "0";
                pageConfigerParameters.Setting1_HIDFunctionSwitch = "0";
                pageConfigerParameters.Setting1_Baudrate = "0";


                //子窗体2参数
                pageConfigerParameters.Setting2_QRCodeDecodeKey = "12345678";
                pageConfigerParameters.Setting2_QRCodeEffectiveTime = "30";
                pageConfigerParameters.Setting2_QRCodeDoorID = "1";
                pageConfigerParameters.Setting2_QRCodeMode = "0";
                pageConfigerParameters.Setting2_QRCodeLedMode = "0";
                pageConfigerParameters.Setting2_WGMode = "1";
                pageConfigerParameters.Setting2_WGWidth = "39";
                pageConfigerParameters.Setting2_WGFormat = "1";
                pageConfigerParameters.Setting2_WGInterval = "10";
                pageConfigerParameters.Setting2_WGIsCheck = "1";
                pageConfigerParameters.Setting2_QRRepeatTime = "4";

                pageConfigerParameters.Setting3_IsOpenDevelopMode = "false";

                pageConfigerParameters.Setting3_CpuAid = "3F00";
                pageConfigerParameters.Setting3_CpuFid = "21";
                pageConfigerParameters.Setting3_CpuKid = "0";
                pageConfigerParameters.Setting3_CpuKey = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";
                pageConfigerParameters.Setting3_MfStartBlock = "1";
                pageConfigerParameters.Setting3_MfStartByte = "0";
                pageConfigerParameters.Setting3_MfKey = "FFFFFFFFFFFF";
                pageConfigerParameters.Setting3_ReadCardMode = "9";
                pageConfigerParameters.Setting3_PriorSelect = "0";
                // M is the only preset that enables CPU and Mifare reads; the SF and 15693 flags
                // stay "false" as in the others.
                pageConfigerParameters.Setting3_IsReadCpu = "true";
                pageConfigerParameters.Setting3_CpuSelect = "0";
                pageConfigerParameters.Setting3_IsReadMf = "true";
                pageConfigerParameters.Setting3_MfSelect = "0";
                pageConfigerParameters.Setting3_IsReadSf = "false";
                pageConfigerParameters.Setting3_SfSelect = "0";
                pageConfigerParameters.Setting3_IsRead15693 = "false";
                pageConfigerParameters.Setting3_15693Select = "0";
                // 卡内容读取参数
                pageConfigerParameters.Setting3_ContentStart = "0";
                pageConfigerParameters.Setting3_ContentLength = "7";
                pageConfigerParameters.Setting3_ContentReserve = "0";
                //4字节UID读取参数
                pageConfigerParameters.Setting3_4UidStartByte = "0";
                pageConfigerParameters.Setting3_4UidLength = "3";
                pageConfigerParameters.Setting3_4UidReserve = "0";
                //8字节UID读取参数
                pageConfigerParameters.Setting3_8UidStartByte = "4";
                pageConfigerParameters.Setting3_8UidLength = "3";
                pageConfigerParameters.Setting3_8UidReserve = "0";
                // Authkey
                pageConfigerParameters.Setting3_MifareUIDAuthKey = "0";
                pageConfigerParameters.Setting3_CPUUIDAuthKey = "0";
                // ID
                pageConfigerParameters.Setting3_NFC = "true";
                pageConfigerParameters.Setting3_IsReadID = "false";
                pageConfigerParameters.Setting3_IDSelect = "0";
                // A+
                pageConfigerParameters.Setting3_IsReadAplus = "false";

                // These are the same Setting4_ values as in the other two presets.
                pageConfigerParameters.Setting4_DoorControlMode = "0";
                pageConfigerParameters.Setting4_WelcomeText = "您好";
                pageConfigerParameters.Setting4_OperateCode = "23";
                pageConfigerParameters.Setting4_TextEncoding = "0";
                pageConfigerParameters.Setting4_VoiceType = "0";

                return pageConfigerParameters;
            }
            catch (Exception ex)
            {
                // Logged and reported as null, like the other builders.
                LogcatService.WriteLogcat(ex);
                return null;
            }
        }


    }
}
