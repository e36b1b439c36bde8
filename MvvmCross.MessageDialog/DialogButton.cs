namespace MvvmCross.MessageDialog
{
    /// <summary>
    /// OK is the first button, so a positive answer reads the same whatever its text.
    /// </summary>
    public enum DialogButton
    {
        Button1,
        Button2,
        Button3,
        OK = Button1
    }
}
