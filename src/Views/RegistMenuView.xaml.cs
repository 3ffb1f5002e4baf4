/*
 * Publishes its RegisterMenuVM's OutsideEnterLicenseKeyCommand through the static
 * LimitRuleDialogService.EnterLicenseKeyCommand, so other code can run it.
 */
using MovieMaker.RegistModule.Impl;
using MovieMaker.RegistModule.ViewModels;
using MovieMaker.MVVM;
using System;

namespace MovieMaker.RegistModule.Views
{
    /// <summary>
    /// RegistMenuView.xaml 的交互逻辑
    /// </summary>
    public partial class RegistMenuView : View
    {
        protected override Type VMType
        {
            get
            {
                return typeof(RegisterMenuVM);
            }
        }

        public RegistMenuView()
        {
            InitializeComponent();
            // The cast throws if DataContext is not a RegisterMenuVM. Each new instance overwrites
            // the static command.
            LimitRuleDialogService.EnterLicenseKeyCommand = (this.DataContext as RegisterMenuVM).OutsideEnterLicenseKeyCommand;
        }
    }
}
