using QRCode_Reader.FormUI;

namespace QRCode_Reader.Factory
{
    /// <summary>
    /// Keeps one instance of each setup page and of the upgrade form, so the pages MainForm shows
    /// are the ones CfgParametersUtils reads and fills. A kept form that is null or disposed (its
    /// host may have disposed it) is replaced by a new one. UI thread only.
    /// </summary>
    public static class FormFactory
    {
        public enum Form
        {
            FORM_DEVICE_1,
            FORM_DEVICE_2,
            FORM_DEVICE_3,
            FORM_4
        }

        public enum DeviceForm
        {
            FORM_DEVICE_31,
            FORM_DEVICE_32
        }

        private static System.Windows.Forms.Form[] mForms = new System.Windows.Forms.Form[4];
        private static System.Windows.Forms.Form[] mDeviceForms = new System.Windows.Forms.Form[2];
        private static UpgradeForm mUpgradeForm;

        /// <summary>
        /// Makes every setup page that does not exist yet.
        /// </summary>
        public static void InitForm()
        {
            for (int i = 0; i < mDeviceForms.Length; i++)
            {
                CreateDeviceForm(i);
            }
            for (int i = 0; i < mForms.Length; i++)
            {
                CreateForm(i);
            }
        }

        /// <summary>
        /// Returns the page for a FormFactory.Form value, or null for any other number.
        /// </summary>
        public static System.Windows.Forms.Form CreateForm(int form)
        {
            if (form < 0 || form >= mForms.Length)
            {
                return null;
            }
            if (IsUnusable(mForms[form]))
            {
                switch ((Form)form)
                {
                    case Form.FORM_DEVICE_1:
                        mForms[form] = new DeviceOper1Form();
                        break;
                    case Form.FORM_DEVICE_2:
                        mForms[form] = new DeviceOper2Form();
                        break;
                    case Form.FORM_DEVICE_3:
                        mForms[form] = new DeviceOper3Form();
                        break;
                    case Form.FORM_4:
                        mForms[form] = new ReaderOperForm();
                        break;
                }
            }
            return mForms[form];
        }

        /// <summary>
        /// Returns the card page for a FormFactory.DeviceForm value, or null for any other number.
        /// </summary>
        public static System.Windows.Forms.Form CreateDeviceForm(int form)
        {
            if (form < 0 || form >= mDeviceForms.Length)
            {
                return null;
            }
            if (IsUnusable(mDeviceForms[form]))
            {
                switch ((DeviceForm)form)
                {
                    case DeviceForm.FORM_DEVICE_31:
                        mDeviceForms[form] = new DeviceOper31Form();
                        break;
                    case DeviceForm.FORM_DEVICE_32:
                        mDeviceForms[form] = new DeviceOper32Form();
                        break;
                }
            }
            return mDeviceForms[form];
        }

        /// <summary>
        /// Returns the UpgradeForm for FormType.UpgradeForm, or null for any other type. The
        /// argument is not used.
        /// </summary>
        public static System.Windows.Forms.Form CreateForm(FormType type, object arg)
        {
            if (type != FormType.UpgradeForm)
            {
                return null;
            }
            if (IsUnusable(mUpgradeForm))
            {
                mUpgradeForm = new UpgradeForm();
            }
            return mUpgradeForm;
        }

        private static bool IsUnusable(System.Windows.Forms.Form form)
        {
            return form == null || form.IsDisposed;
        }
    }
}
