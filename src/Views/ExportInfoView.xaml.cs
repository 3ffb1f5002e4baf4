/*
 * Export limitation window that, unlike the other views here, creates its ExportInfoVM directly.
 * Its button sets both Result and DialogResult to true.
 */
using System.Windows;
using MovieMaker.RegistModule.ViewModels;
using MovieMaker.MVVM;
using MovieMaker.UICommon.Infrastructure;

namespace MovieMaker.RegistModule.Views
{
    /// <summary>
    /// ExportInfoView.xaml 的交互逻辑
    /// </summary>
    public partial class ExportInfoView : MetroView, IModalWindow
    {
        public ExportInfoView()
        {
            this.InitializeComponent();
            this.DataContext = new ExportInfoVM();
        }

        /// <summary>
        /// Stays null unless the button is clicked.
        /// </summary>
        public bool? Result { get; set; }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Result = true;
            this.DialogResult = true;
        }

        void IModalWindow.Show()
        {
            this.Show();
        }
    }
}
