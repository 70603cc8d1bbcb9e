namespace CYRAREX
{
    /// <summary>
    /// The icon that MessageWnd shows beside its message.
    /// </summary>
    public enum IconType
    {
        ERR,
        WARNING,
        INFO
    }
}
