// Stand-in for the editor's modal box service: shows the module's windows as plain dialogs.
using MovieMaker.UICommon.Infrastructure;
using MovieMaker.UICommon.ITF;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace MovieMaker.Host
{
    /// <summary>
    /// Shows the window with ShowDialog and finishes before it returns, because the limit prompts
    /// wait on the task.
    /// </summary>
    public class ShowModalBox : IShowModalBox
    {
        public Task<bool> ShowModalBoxAsync(IModalWindow window, Action<bool?> resultAction = null)
        {
            Window dialog = (Window)window;
            if (dialog.Owner == null)
            {
                dialog.Owner = Application.Current.MainWindow;
            }
            dialog.ShowDialog();
            resultAction?.Invoke(window.Result);
            return Task.FromResult(window.Result == true);
        }
    }
}
