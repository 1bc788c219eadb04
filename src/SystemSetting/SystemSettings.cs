/*
 * Declares an empty SystemSettings class with no members or behaviour.
 */
using System.Security.Cryptography;
using QRCode_Reader.Static;
using QRCode_Reader.Helper;

namespace QRCode_Reader.SystemSetting
{
    class SystemSettings
    {
    }
}
