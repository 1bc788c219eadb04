namespace QRCode_Reader.Factory
{
    /// <summary>
    /// Forms made by FormFactory.CreateForm(FormType, object).
    /// </summary>
    public enum FormType
    {
        UpgradeForm
    }
}
