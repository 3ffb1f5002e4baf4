// Stand-in for the editor's message dialogs: a plain message box.
using MovieMaker.UICommon.Dialog;
using System.Windows;

namespace MovieMaker.Host
{
    public class DialogService : IDialogService
    {
        public void ShowMessageDialog(DialogOptions options)
        {
            MessageBox.Show(options.DialogMessage, options.DialogTitle);
        }
    }
}
