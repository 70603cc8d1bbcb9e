namespace CYRAREX
{
    /// <summary>
    /// Called by UserLabel after each completed click, with the label that was clicked.
    /// </summary>
    public delegate void NotifyClickLabelDelegate(UserLabel label);
}
