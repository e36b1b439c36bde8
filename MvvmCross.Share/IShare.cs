namespace MvvmCross.Share
{
    /// <summary>
    /// Hands a subject and a text to the platform's share sheet.
    /// </summary>
    public interface IShare
    {
        void ShareContext(string subject, string text);
    }
}
