/*
 * Opens the registration dialog from the menu command, from an outside command or from a
 * ShowRegister message. If the online attempt reported no connection, it follows up with the
 * offline registration dialog. The parameter decides how the dialog is shown. A Window becomes the
 * owner and the dialog runs through ShowDialog. Anything else makes the main window the owner,
 * pauses the preview and goes through the modal box service.
 */
using MovieMaker.GAService.ITF;
using MovieMaker.GAService.Models.Register;
using MovieMaker.Models.Base;
using MovieMaker.Models.Model.EnumType;
using MovieMaker.Models.OperationFlow;
using MovieMaker.RegistModule.ITF;
using MovieMaker.RegistModule.Views;
using MovieMaker.Translation;
using MovieMaker.UICommon.ITF;
using System;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using MovieMaker.DependencyInjection;

namespace MovieMaker.RegistModule.ViewModels
{
    /// <summary>
    /// 會員註冊選單ViewModel
    /// </summary>
    public class RegisterMenuVM : TranslationViewModel
    {
        #region IOC Service
        private IShowModalBox _ShowModalBox;
        #endregion

        #region Translation

        /// <summary>
        /// Name
        /// </summary>
        [Translation(Key = "Common_Register")]      
        public string Register_Name { get; private set; }
        #endregion

        /// <summary>
        /// 啟動控制項
        /// </summary>
        public ICommand EnterLicenseKeyCommand { get; set; }

        /// <summary>
        /// 啟動控制項
        /// </summary>
        public ICommand OutsideEnterLicenseKeyCommand { get; set; }

        public RegisterMenuVM( IShowModalBox showModalBox)
        {           
            _ShowModalBox = showModalBox;           
            
            EnterLicenseKeyCommand = new CommandBase(ExecuteShowRegisterCommand);
            OutsideEnterLicenseKeyCommand = new CommandBase(ExecuteOutsideRegisterCommand);
            
            
            // Any ShowRegister message, whatever its payload, opens the dialog for this instance.
            Messenger.Default.Register<object>(this, MessageTokenType.ShowRegister, param => ShowRegisterView(param));
        }

        private async void ExecuteOutsideRegisterCommand(object param)
        {
            ShowRegisterView(param);
        }

        /// <summary>
        /// 執行顯示註冊視窗命令
        /// </summary>
        /// <param name="param">顯示參數</param>
        private async void ExecuteShowRegisterCommand(object param)
        {
            Application.Current.GetService<IGAService>()?.RecordBehavior(new RegisterIcon());
            // Icon clicks record RegisterIcon and always open the dialog as Unlock, owned by the
            // main window.
            ShowRegisterView(LimitUpgradeAction.Unlock);
        }

        /// <summary>
        /// 顯示註冊視窗
        /// </summary>
        /// <param name="param">顯示參數</param>
        private async void ShowRegisterView(object param)
        {
            // A LimitUpgradeAction payload sets the view's action; any other payload, including a
            // Window or null, leaves the enum's default. Example: LimitUpgradeAction.Trim gives a
            // Trim view with no owner window, so PreviewPause runs and the modal box is awaited.
            LimitUpgradeAction limitUpgradeAction = default(LimitUpgradeAction);
            if (param is LimitUpgradeAction action)
            {
                limitUpgradeAction = action;
            }

            var owner = param as Window;
            var registerView = new RegisterView(limitUpgradeAction);
            registerView.Owner = owner ?? Application.Current.MainWindow;
            var vm = registerView.DataContext as RegisterVM;
            if (owner == null)
            {
                ApiClient.PreviewPause();
                await _ShowModalBox.ShowModalBoxAsync(registerView);

            }
            else
            {
                registerView.ShowDialog();
            }

            // Runs after either kind of dialog returns. IsConnect is false only after a failed
            // online registration, and the typed code is carried into the offline dialog.
            if (!vm.IsConnect)
            {
                //離線註冊
                ActivateOffline(owner, vm.InputLicenseCode);
            }
        }

        /// <summary>
        /// 離線輸入該金鑰
        /// </summary>
        /// <param name="licenseCode">輸入離線金鑰</param>
        private async void ActivateOffline(Window owner, string licenseCode)
        {
            //離線輸入該金鑰            
            var window = new OfflineRegisterView(licenseCode);
            // Uses the same owner rule as ShowRegisterView, so the offline dialog opens the same
            // way as the dialog before it.
            window.Owner = owner ?? Application.Current.MainWindow;
            if (owner == null)
            {
                ApiClient.PreviewPause();
                await _ShowModalBox.ShowModalBoxAsync(window);

            }
            else
            {
                window.ShowDialog();
            }
        }
    }
}
