namespace CYRAREX
{
    /// <summary>
    /// The kind of one recorded command that ucCmd shows: a delay, a key or a mouse button.
    /// </summary>
    public enum CMD_TYPE
    {
        DELAY,
        KB,
        MS
    }
}
