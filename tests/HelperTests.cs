/*
 * Unit tests of the helpers that build QR codes, encrypt and decrypt with Triple DES, check hex
 * text, move settings through JSON files and answer question boxes. Most of them call static
 * utilities directly and need no connection window; only the question box test goes through Ui.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using QRCode_Reader.Configer;
using QRCode_Reader.FormUI;
using QRCode_Reader.Helper;
using QRCode_Reader.Util;
using Xunit;
using ZXing;

namespace QRCode_Reader.Tests
{
    public class HelperTests
    {
        [Fact]
        public void QRCodeBitmapDecodesBackToItsText()
        {
            // The text mixes ASCII and Chinese, so the bitmap must keep the non-ASCII characters
            // through ZXing's decode.
            using (var bitmap = QRCodeUtils.CreateQRCodeBmp("door 7 / 门禁", 200, 200))
            {
                var result = new BarcodeReader().Decode(bitmap);
                Assert.Equal("door 7 / 门禁", result.Text);
            }
        }

        [Fact]
        public void EncryptedQRCodeStringDecryptsBlockByBlockToUidAndUsefulTime()
        {
            var uid = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            // The value 0x01020304 is chosen so that its byte order can be seen in the plain text.
            string text = QRCodeUtils.GetEncryptQRCodeString(uid, 0x01020304);

            Assert.StartsWith("**", text);
            // After the "**" prefix comes the Base64 of three 8-byte cipher blocks.
            byte[] cipher = Convert.FromBase64String(text.Substring(2));
            Assert.Equal(24, cipher.Length);
            string key = QRCodeUtils.ByteArrayToHexString(Encoding.ASCII.GetBytes("YOUR_24_CHAR_3DES_KEY___"));
            var plain = new byte[24];
            // Each block is decrypted on its own in ECB mode with the key given as hex, and each
            // plain block is copied back to its offset.
            for (int i = 0; i < 3; i++)
            {
                string block = QRCodeUtils.ByteArrayToHexString(cipher.Skip(8 * i).Take(8).ToArray());
                QRCodeUtils.HexStringToByteArray(TripleDESHelper.TripleDESDecryptForECB(block, key)).CopyTo(plain, 8 * i);
            }
            Assert.Equal(0x61, plain[0]);
            // Bytes 1 to 8 hold the uid, and bytes 13 to 16 hold the time with its low byte first,
            // so 0x01020304 becomes 04 03 02 01.
            Assert.Equal(uid, plain.Skip(1).Take(8).ToArray());
            Assert.Equal(new byte[] { 4, 3, 2, 1 }, plain.Skip(13).Take(4).ToArray());

            // A 7-byte uid is refused with a plain Exception.
            var ex = Assert.Throws<Exception>(() => QRCodeUtils.GetEncryptQRCodeString(new byte[7], 1));
            Assert.Equal("uid must be 8 bytes", ex.Message);
        }

        [Fact]
        public void TripleDesCbcRoundTrips()
        {
            var key = Encoding.ASCII.GetBytes("0123456789abcdefFEDCBA98");
            var iv = Encoding.ASCII.GetBytes("12345678");
            var data = Encoding.UTF8.GetBytes("open the door, please");
            byte[] cipher = TripleDESHelper.Des3EncodeCBC(key, iv, data);
            // Only the first data.Length bytes of the cipher are compared, because the cipher can
            // be longer than the data.
            Assert.NotEqual(data, cipher.Take(data.Length).ToArray());
            Assert.Equal(data, TripleDESHelper.Des3DecodeCBC(key, iv, cipher));
        }

        [Fact]
        public void HexCheckAcceptsOnlyHexDigits()
        {
            Assert.True(Utils.IsHexNumber("0102AbFf"));
            Assert.False(Utils.IsHexNumber("12G4"));
        }

        [Fact]
        public void JsonFileRoundTripKeepsChineseText()
        {
            var parameters = CfgParametersUtils.GetDefaultParameters("A");
            parameters.Setting4_WelcomeText = "欢迎光临";
            // The file goes to the system temp folder, outside the test Folder.
            string path = Path.Combine(Path.GetTempPath(), "qrcode_reader_json_test.json");
            JsonUtils.WriteJsonFile(JsonUtils.DoMainToJson(parameters), path);

            var back = (PageConfigerParameters)JsonUtils.JsonToDoMain<PageConfigerParameters>(JsonUtils.ReadJsonFile(path));
            Assert.Equal("欢迎光临", back.Setting4_WelcomeText);
            // Serialising both objects again compares every field, not only the welcome text.
            Assert.Equal(JsonUtils.DoMainToJson(parameters), JsonUtils.DoMainToJson(back));
        }

        [Fact]
        public void QuestionBoxAnswersTheButtonPressed()
        {
            var answer = MyMessageBox.MyMessageBoxStatus.CANCEL;
            Ui.Post(() => answer = MyMessageBox.ShowQuestion("Overwrite?"));
            // mBtnOK1 confirms the question, and the closed box's text is returned for the check.
            Assert.Equal("Overwrite?", Ui.CloseMessageBox("mBtnOK1"));
            Ui.WaitFor(() => answer == MyMessageBox.MyMessageBoxStatus.OK, "OK answer");

            Ui.Post(() => answer = MyMessageBox.ShowQuestion("Overwrite?"));
            Ui.CloseMessageBox("mBtnCancel");
            // Besides the CANCEL answer, the wait also requires that no MyMessageBox is still
            // open.
            Ui.WaitFor(() => answer == MyMessageBox.MyMessageBoxStatus.CANCEL && !Ui.Call(() => System.Windows.Forms.Application.OpenForms.OfType<MyMessageBox>().Any()), "CANCEL answer");

            // Closing the window with its close box is no confirmation.
            answer = MyMessageBox.MyMessageBoxStatus.OK;
            Ui.Post(() => answer = MyMessageBox.ShowQuestion("Overwrite?"));
            var box = Ui.WaitForForm<MyMessageBox>();
            Ui.Do(() => box.Close());
            // The wait lets the posted ShowQuestion return first. Because answer was preset to OK,
            // reading CANCEL proves that the close box set it.
            Ui.WaitFor(() => !Ui.Busy, "the closed box");
            Assert.Equal(MyMessageBox.MyMessageBoxStatus.CANCEL, answer);
        }
    }
}
