/*
 * Code-behind for the checking dialog. It takes the message text in its constructor and writes it
 * into the CheckingDialogVM found in DataContext after InitializeComponent. It closes with false
 * when its bound routed command runs.
 */
using MovieMaker.RegistModule.ViewModels;
using MovieMaker.MVVM;
using System;
using System.Windows;
using System.Windows.Input;

namespace MovieMaker.RegistModule.Views
{
    /// <summary>
    /// CheckingDialog.xaml 的交互逻辑
    /// </summary>
    public partial class CheckingDialog : MetroView
    {
        protected override Type VMType => typeof(CheckingDialogVM);

        public CheckingDialog(string message)
        {
            InitializeComponent();
            this.SetMessage(message);
        }

        /// <summary>
        /// A null or empty message, or a DataContext that is not a CheckingDialogVM, leaves Message
        /// unchanged.
        /// </summary>
        private void SetMessage(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                CheckingDialogVM vm = this.DataContext as CheckingDialogVM;
                if (vm != null)
                {
                    vm.Message = message;
                }
            }
        }

        /// <summary>
        /// Marking the event handled stops it routing further. The dialog then closes with false,
        /// the same result as the OK command.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            e.Handled = true;
            this.DialogResult = false;
        }
    }
}
