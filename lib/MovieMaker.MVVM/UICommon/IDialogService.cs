namespace MovieMaker.UICommon.Dialog
{
    /// <summary>
    /// Shows messages to the user.
    /// </summary>
    public interface IDialogService
    {
        void ShowMessageDialog(DialogOptions options);
    }

    /// <summary>
    /// The title and text of a message dialog.
    /// </summary>
    public class DialogOptions
    {
        public string DialogTitle { get; set; }

        public string DialogMessage { get; set; }
    }
}
