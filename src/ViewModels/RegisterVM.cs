/*
 * Backs the registration dialog. It holds the typed license key, enables registering only while a
 * key is entered, and sends the key to ApiClient.OnlineRegister. On success it closes the dialog
 * window passed as the command parameter and sends true under RegisterSucess. On failure it closes
 * the window and clears IsConnect, which the caller reads after the dialog returns to decide on
 * offline registration. Building the view model records the register-shown analytics event, and
 * LoadNetwork fetches the link whose expiry controls IsOnlineVisible.
 */
using MovieMaker.GAService.ITF;
using MovieMaker.GAService.Models.Register;
using MovieMaker.Models.Base;
using MovieMaker.Models.Model.EnumType;
using MovieMaker.RegistModule.Views;
using MovieMaker.Translation;
using MovieMaker.UICommon.Dialog;
using System;
using System.Windows;
using System.Windows.Input;
using MovieMaker.DependencyInjection;
using GalaSoft.MvvmLight.Messaging;

namespace MovieMaker.RegistModule.ViewModels
{
    /// <summary>
    /// 會員註冊VM
    /// </summary>
    public class RegisterVM : TranslationViewModel
    {

        #region IOC Service
        private IDialogService _DialogService;
        #endregion

        #region Translation

        /// <summary>
        /// Window Title
        /// </summary>
        [Translation(Key = "RegisterView_Register_Window_Title")]
        public string Register_Window_Title { get; private set; }

        /// <summary>
        /// Visit-Online-Store
        /// </summary>
        [Translation(Key = "RegisterView_Visit_Online_Store")]
        public string Visit_Online_Store_Name { get; private set; }

        /// <summary>
        /// License-Key
        /// </summary>
        [Translation(Key = "RegisterView_License_Key")]
        public string License_Key_Name { get; private set; }

        /// <summary>
        /// Please enter license key here
        /// </summary>
        [Translation(Key = "RegisterView_Please_Enter_License_Key_Here")]
        public string Please_Enter_License_Key_Here_Name { get; private set; }

        /// <summary>
        /// Name
        /// </summary>
        [Translation(Key = "Common_Register")]      
        public string Register_Name { get; private set; }
        #endregion

        /// <summary>
        /// 是否成功連網
        /// </summary>
        private bool _IsConnect = true;

        /// <summary>
        /// 是否成功連網
        /// </summary>
        public bool IsConnect
        {
            // Read-only from outside. Only the failure callback in ExecuteRegisterCommand writes
            // the field, directly and without change notification, so readers check it after the
            // dialog has closed.
            get { return _IsConnect; }
        }
        /// <summary>
        /// 啟動註冊指令
        /// </summary>
        public ICommand RegisterCommand { get; set; }
        /// <summary>
        /// 線上註冊指令
        /// </summary>
        public ICommand OnlineRegisterCommand { get; set; }
        private string _VersionInfo;
        /// <summary>
        /// 目前註冊情形
        /// </summary>
        public string VersionInfo
        {
            get { return _VersionInfo; }
            set { SetProperty(ref _VersionInfo, value); }
        }
        private string _LicenseCode;
        /// <summary>
        /// 會員金鑰
        /// </summary>
        public string LicenseCode
        {
            get { return _LicenseCode; }
            set { SetProperty(ref _LicenseCode, value); }
        }
        private string _VersionLimitTime;
        /// <summary>
        /// 試用期間限制
        /// </summary>
        public string VersionLimitTime
        {
            get { return _VersionLimitTime; }
            set { SetProperty(ref _VersionLimitTime, value); }
        }

        private string _InputLicenseCode;
        /// <summary>
        /// 註冊-輸入金鑰
        /// </summary>
        public string InputLicenseCode
        {
            get { return _InputLicenseCode; }
            set
            {
                // RegistIsEnable is updated first: a null or empty key disables registering, and
                // any other text enables it. Example: "  " enables it, since IsNullOrEmpty checks
                // only for null and zero length.
                RegistIsEnable = !string.IsNullOrEmpty(value);
                SetProperty(ref _InputLicenseCode, value);                
            }
        }
        /// <summary>
        /// Starts false, so registering stays off until a key is typed.
        /// </summary>
        private bool _RegistIsEnable = false;
        /// <summary>
        /// 是否可以點擊啟動系統
        /// </summary>
        public bool RegistIsEnable
        {
            get { return _RegistIsEnable; }
            set { SetProperty(ref _RegistIsEnable, value); }
        }
        private bool _IsRegister;
        /// <summary>
        /// 是否註冊
        /// </summary>
        public bool IsRegister
        {
            get { return _IsRegister; }
            set { SetProperty(ref _IsRegister, value); }
        }
        /// <summary>
        /// 是否顯示線上註冊Icon
        /// </summary>
        private bool _IsOnlineVisible = true;

        /// <summary>
        /// 註冊網址未過期時顯示線上註冊Icon
        /// </summary>
        public bool IsOnlineVisible
        {
            get { return _IsOnlineVisible; }
            set { SetProperty(ref _IsOnlineVisible, value); }
        }

        public RegisterVM( IDialogService dialogService)
        {            
            _DialogService = dialogService;
            
            RegisterCommand = new CommandBase(ExecuteRegisterCommand);
            OnlineRegisterCommand = new CommandBase(ExecuteOnlineRegistCommand);

            // Runs once for each constructed view model, so every new RegisterVM records the
            // event.
            ApiClient.RecordShowRegisterGA();
        }

        /// <summary>
        /// 加載網絡
        /// </summary>
        public void LoadNetwork(Action<string> loadBrowserAction)
        {
            // isExpired set to true hides the online-register icon. The url is still passed on,
            // and a null loadBrowserAction is skipped.
            ApiClient.GetMailUrl((isExpired, url) =>
            {
                IsOnlineVisible = !isExpired;
                loadBrowserAction?.Invoke(url);
            });
        }

        /// <summary>
        /// 執行註冊命令
        /// </summary>
        /// <param name="param">註冊參數</param>
        private void ExecuteRegisterCommand(object param)
        {
            // Both callbacks cast param to Window and close it, so the command expects the dialog
            // window as its parameter.
            Action successAction = () =>
            {
                (param as Window).Close();
                //發送註冊成功的事件
                Messenger.Default.Send(true, MessageTokenType.RegisterSucess);
            };

            Action failedAction = () =>
            {
                // Set before the window closes, so it is already false when the menu view model
                // checks it after the dialog returns.
                _IsConnect = false;
                (param as Window).Close();

            };
            // ShowMessage is passed as the message callback, so ApiClient's messages appear
            // through this view model's dialog service.
            ApiClient.OnlineRegister(InputLicenseCode, ShowMessage, successAction, failedAction);
        }

        /// <summary>
        /// 顯示訊息窗
        /// </summary>
        /// <param name="title">標題</param>
        /// <param name="message">訊息內容</param>
        private void ShowMessage(string title, string message)
        {
            // A null or empty message shows nothing; the title is not checked.
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            DialogOptions dialogOptions = new DialogOptions()
            {
                DialogTitle = title,
                DialogMessage = message,
            };
            // A null dialog service skips the message.
            _DialogService?.ShowMessageDialog(dialogOptions);
        }

        /// <summary>
        /// 執行線上註冊命令
        /// </summary>
        /// <param name="param">參數值</param>
        private void ExecuteOnlineRegistCommand(object param)
        {
             // Ignores param; ApiClient alone handles the online registration.
             ApiClient.ShowOnlineRegister();
        }
    }
}
