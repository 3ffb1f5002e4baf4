/*
 * Modal window that reports which of its two buttons was clicked. Button_Click gives true and
 * tryBtn_Click gives false, and each stores that value in both DialogResult and Result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MovieMaker.RegistModule.ViewModels;
using MovieMaker.MVVM;
using MovieMaker.UICommon.Infrastructure;

namespace MovieMaker.RegistModule.Views
{
    /// <summary>
    /// TimeLimitView.xaml 的交互逻辑
    /// </summary>
    public partial class TimeLimitView : MetroView, IModalWindow
    {
        protected override Type VMType
        {
            get
            {
                return typeof(TimeLimitVM);
            }
        }
        public TimeLimitView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null until one of the buttons is clicked; closing the window any other way leaves it
        /// null.
        /// </summary>
        public bool? Result
        {
            get;
            private set;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // On a window opened with ShowDialog, setting DialogResult also closes it.
            this.DialogResult = true;
            Result = true;
        }

        private void tryBtn_Click(object sender, RoutedEventArgs e)
        {
            // The false result lets the caller tell this button apart from the one handled by
            // Button_Click.
            this.DialogResult = false;
            Result = false;
        }

        void IModalWindow.Show()
        {
            this.Show();
        }
    }
}
