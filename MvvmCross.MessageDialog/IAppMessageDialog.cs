using System.Threading.Tasks;

namespace MvvmCross.MessageDialog
{
    /// <summary>
    /// Shows an alert with one to three buttons and answers which button was pressed.
    /// </summary>
    public interface IAppMessageDialog
    {
        Task<DialogButton> ShowAppDialog(string message, string title, string button1Text = "OK");

        Task<DialogButton> ShowAppDialog(string message, string title, string button1Text, string button2Text);

        Task<DialogButton> ShowAppDialog(string message, string title, string button1Text, string button2Text, string button3Text);
    }
}
