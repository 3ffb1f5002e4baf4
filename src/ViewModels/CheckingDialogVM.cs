/*
 * View model for a modal message dialog, exposing translated captions, a bindable Message and
 * three commands. The register command closes the window with DialogResult true and the OK command
 * closes it with false. The contact command opens a mail link through the shell and leaves the
 * dialog open. The two closing commands act only when the window itself is passed as the command
 * parameter.
 */
using MovieMaker.Models.Base;
using System.Windows.Input;
using System.Diagnostics;

namespace MovieMaker.RegistModule.ViewModels
{
    public class CheckingDialogVM : MovieMaker.Translation.TranslationViewModel
    {
        #region TranslationPropertys
        [MovieMaker.Translation.Translation("CheckingDialog_Window_Title")]
        public string Window_Title_Name { get; private set; }
        [MovieMaker.Translation.Translation("CheckingDialog_License_Expired_Message")]
        public string License_Expired_Message_Name { get; private set; }
        [MovieMaker.Translation.Translation("CheckingDialog_Click_Here")]
        public string Click_Here_Name { get; private set; }
        [MovieMaker.Translation.Translation("CheckingDialog_To_Get_New_Copy")]
        public string To_Get_New_Copy_Name { get; private set; }
        [MovieMaker.Translation.Translation("CheckingDialog_Contact")]
        public string Contact_Name { get; private set; }
        [MovieMaker.Translation.Translation("CheckingDialog_For_Help")]
        public string For_Help_Name { get; private set; }
        [MovieMaker.Translation.Translation("Common_OK")]
        public string OK_Name { get; private set; }
        #endregion

        /// <summary>
        /// CheckingDialog sets Message after construction, so the setter goes through SetProperty
        /// rather than being a plain auto-property.
        /// </summary>
        private string _Message;
        public string Message
        {
            get { return _Message; }
            set
            {
                SetProperty(ref _Message, value, nameof(Message));
            }
        }

        public ICommand RegisterCommand { get; set; }
        public ICommand ContactSupportCommand { get; set; }
        public ICommand OKCommand { get; set; }

        public CheckingDialogVM()
        {
            RegisterCommand = new CommandBase(ExecuteRegisterCommand);
            ContactSupportCommand = new CommandBase(ExecuteContactSupportCommand);
            OKCommand = new CommandBase(ExecuteOKCommand);
        }

        /// <summary>
        /// Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog return
        /// true. Any other parameter, including null, does nothing.
        /// </summary>
        private void ExecuteRegisterCommand(object param)
        {
            if (param is System.Windows.Window window)
            {
                window.DialogResult = true;
            }
        }

        private void ExecuteContactSupportCommand(object param)
        {
            // UseShellExecute is needed because a mailto link is not an executable. The shell
            // hands it to the system's default mail handler instead of trying to run it.
            Process.Start(new ProcessStartInfo("mailto:support@videoeditor.example") { UseShellExecute = true });
        }

        /// <summary>
        /// Mirrors the register command but uses false, so whoever called ShowDialog can tell the
        /// two buttons apart.
        /// </summary>
        private void ExecuteOKCommand(object param)
        {
            if (param is System.Windows.Window window)
            {
                window.DialogResult = false;
            }
        }
    }
}
