/*
 * Window for offline activation. It normalises the license code and hands it to OffineRegisterVM,
 * whose setter starts the machine code request.
 */
using System;
using System.Windows;
using MovieMaker.MVVM;
using MovieMaker.RegistModule.ViewModels;
using MovieMaker.UICommon.Infrastructure;

namespace MovieMaker.RegistModule.Views
{
    /// <summary>
    /// OfflineRegisterView.xaml 的交互逻辑
    /// </summary>
    public partial class OfflineRegisterView : MetroView, IModalWindow
    {
        public OfflineRegisterView(string licenseCode)
        {
            InitializeComponent();
            OffineRegisterVM viewModel = this.DataContext as OffineRegisterVM;
            if (viewModel != null)
            {
                // Trim and ToUpper run before assignment, so " ab-12 " becomes "AB-12". A null
                // licenseCode throws here.
                viewModel.LicenseCode = licenseCode.Trim().ToUpper();
            }
        }

        /// <summary>
        /// Always true, however the window was closed.
        /// </summary>
        public bool? Result
        {
            get
            {
                return true;
            }
        }

        protected override Type VMType
        {
            get
            {
                return typeof(OffineRegisterVM);
            }
        }

        void IModalWindow.Show()
        {
            this.Show();
        }
    }
}
