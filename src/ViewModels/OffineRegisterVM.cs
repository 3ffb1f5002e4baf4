/*
 * Drives offline activation in two steps: a license code obtains a machine code, and then an
 * activation code typed by the user is submitted. Setting LicenseCode updates RegistIsEnable and
 * at once asks ApiClient.GetMachineCode for a code, whose callback fills MachineCode and
 * ActivateEnable. The activate command sends the license and activation code to
 * ApiClient.OfflineActivate with a success callback. That callback closes the window and
 * broadcasts an OfflineRegistered message. Both calls report messages through ShowMessage, which
 * opens a dialog only when there is text.
 */
using MovieMaker.MVVM;
using MovieMaker.LogFactory;
using MovieMaker.LogFactory.ITF;
using MovieMaker.Models.Base;
using MovieMaker.Models.Model;
using EnumType = MovieMaker.Models.Model.EnumType;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using MovieMaker.RegistModule;
using MovieMaker.UICommon.Dialog;
using GalaSoft.MvvmLight.Messaging;

namespace MovieMaker.RegistModule.ViewModels
{
    public class OffineRegisterVM : MovieMaker.Translation.TranslationViewModel
    {
        #region TranslationPropertys
        [Translation.Translation("OfflineRegisterView_Offline_Activation")]
        public string Offline_Activation_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_Unable_To_Connect_To_Server")]
        public string Unable_To_Connect_To_Server_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_Please_Follow_Steps")]
        public string Please_Follow_Steps_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_Step_1")]
        public string Step_1_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_Submit_License_Info")]
        public string Submit_License_Info_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_URL_1")]
        public string URL_1_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_URL_2")]
        public string URL_2_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_License_Information")]
        public string License_Information_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_Step_2")]
        public string Step_2_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_Copy_Activation_Code")]
        public string Copy_Activation_Code_Name { get; private set; }
        [Translation.Translation("OfflineRegisterView_Activate")]
        public string Activate_Name { get; private set; }
        [Translation.Translation("Common_Cancel")]
        public string Cancel_Name { get; private set; }
        #endregion

        string _LicenseCode;
        public string LicenseCode
        {
            get { return _LicenseCode; }
            // Order matters here. RegistIsEnable is computed from the incoming value, then the
            // field is stored, and only then does RequestMachineCode run, because it reads
            // LicenseCode through the getter. A null or empty value still triggers the request; it
            // only turns RegistIsEnable off.
            set
            {
                RegistIsEnable = !string.IsNullOrEmpty(value);
                SetProperty(ref _LicenseCode, value, nameof(LicenseCode));
                RequestMachineCode(null);
            }
        }

        private string _MachineCode;

        public string MachineCode
        {
            get { return _MachineCode; }
            set
            {
                SetProperty(ref _MachineCode, value, nameof(MachineCode));
            }
        }

        private string _ActivationCode;

        public string ActivationCode
        {
            get { return _ActivationCode; }
            set
            {
                SetProperty(ref _ActivationCode, value, nameof(ActivationCode));
            }
        }

        /// <summary>
        /// Defaults to false and stays off until LicenseCode is set to a non-empty value.
        /// </summary>
        private bool _RegistIsEnable;

        public bool RegistIsEnable
        {
            get { return _RegistIsEnable; }
            set
            {
                SetProperty(ref _RegistIsEnable, value, nameof(RegistIsEnable));
            }
        }

        /// <summary>
        /// Changed only by the machine code callback. It becomes true when a non-whitespace code
        /// arrives and false for an empty or whitespace code.
        /// </summary>
        private bool _ActivateEnable;

        public bool ActivateEnable
        {
            get { return _ActivateEnable; }
            set
            {
                SetProperty(ref _ActivateEnable, value, nameof(ActivateEnable));
            }
        }

        public ICommand ActivateURL1Command { get; private set; }
        public ICommand ActivateURL2Command { get; private set; }
        public ICommand ActivateCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        private ILog _Logger;

        private IDialogService _DialogService;
        /// <summary>
        /// _Logger is used without a null check, both here and in ExecuteCancelCommand, so a null
        /// logger throws. _DialogService is null-checked before its only use.
        /// </summary>
        public OffineRegisterVM(IDialogService dialogService, ILog logger)
        {
            _DialogService = dialogService;
            this.ActivateURL1Command = new CommandBase(this.ExecuteActivateURL1Command);
            this.ActivateURL2Command = new CommandBase(this.ExecuteActivateURL2Command);
            this.ActivateCommand = new CommandBase(this.ExecuteActivateCommand);
            this.CancelCommand = new CommandBase(this.ExecuteCancelCommand);
            _Logger = logger;
            _Logger.Log(LogType.Debug, "start offline register");
        }

        private void ExecuteActivateURL1Command(object param)
        {
            ApiClient.ActivateURL1();
        }

        private void ExecuteActivateURL2Command(object param)
        {
            ApiClient.ActivateURL2();
        }

        /// <summary>
        /// param is unused; the LicenseCode setter calls this with null. The callback sets
        /// MachineCode first and then derives ActivateEnable from the stored value, so a code of "
        /// " leaves ActivateEnable false.
        /// </summary>
        private void RequestMachineCode(object param)
        {
            Action<string> machineAction = (code) =>
            {
                MachineCode = code;
                ActivateEnable = !string.IsNullOrWhiteSpace(MachineCode);
            };
            ApiClient.GetMachineCode(LicenseCode, this.ShowMessage, machineAction);
        }

        private void ExecuteActivateCommand(object param)
        {
            // The success callback reuses the cancel path, so param must be the dialog Window for
            // the dialog to close. The Messenger broadcast, with payload true and token
            // OfflineRegistered, is sent whether or not a window was passed.
            Action action = () =>
            {
                this.ExecuteCancelCommand(param);
                Messenger.Default.Send<bool>(true, EnumType.MessageTokenType.OfflineRegistered);
            };
            // ActivationCode is sent as bound, even when null, and ActivateEnable is not consulted
            // here.
            ApiClient.OfflineActivate(LicenseCode, ActivationCode, this.ShowMessage, action);
        }

        /// <summary>
        /// The log line is written first and always. A parameter that is not a Window skips the
        /// close.
        /// </summary>
        private void ExecuteCancelCommand(object param)
        {
            _Logger.Log(LogType.Debug, "exit offline register");
            if (param is Window window)
            {
                window?.Close();
            }
        }

        /// <summary>
        /// Both ApiClient calls in this class use this as their title-and-message callback. A null
        /// or empty message returns before any dialog options are built, whatever the title.
        /// </summary>
        private void ShowMessage(string title, string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            DialogOptions options = new DialogOptions
            {
                DialogTitle = title,
                DialogMessage = message
            };

            // When _DialogService is null, no dialog is shown and nothing is reported.
            _DialogService?.ShowMessageDialog(options);
        }
    }
}
