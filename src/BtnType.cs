namespace CYRAREX
{
    /// <summary>
    /// The buttons that MessageWnd shows: OK alone, or OK and Cancel.
    /// </summary>
    public enum BtnType
    {
        BTN_OK,
        BTN_OK_CANCEL
    }
}
