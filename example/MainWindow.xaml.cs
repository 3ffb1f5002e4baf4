using GalaSoft.MvvmLight.Messaging;
using MovieMaker.DependencyInjection;
using MovieMaker.Models.Model.EnumType;
using MovieMaker.Models.OperationFlow;
using MovieMaker.RegistModule.ITF;
using MovieMaker.RegistModule.Views;
using System.Windows;

namespace MovieMaker.Example
{
    /// <summary>
    /// Stands for the editor's main window: its register menu, export, editing and licence check.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly ILimitRuleDialogService m_limitRuleDialogService;

        public MainWindow()
        {
            // The menu view is created here, so its register command is published before any
            // limit prompt can run it.
            InitializeComponent();
            // Null if App registers no ILimitRuleDialogService, and every click handler would then
            // throw.
            m_limitRuleDialogService = Application.Current.GetService<ILimitRuleDialogService>();
            cmbOperation.ItemsSource = new[] { LimitUpgradeAction.Speed, LimitUpgradeAction.Trim, LimitUpgradeAction.TrackMove, LimitUpgradeAction.Material, LimitUpgradeAction.Project };
            // Starting on the first item keeps SelectedItem set. The unboxing cast in Edit_Click
            // would throw on a null item.
            cmbOperation.SelectedIndex = 0;
        }

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            // A failed parse leaves totalFrame at 0, so empty or non-numeric text is checked as a
            // zero-frame movie.
            long.TryParse(txtTotalFrames.Text, out long totalFrame);
            m_limitRuleDialogService.CheckingExport(totalFrame, (canExport) =>
            {
                txtExportResult.Text = canExport ? "Export goes on." : "Export stopped by the free edition.";
            });
        }

        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            m_limitRuleDialogService.CheckingOperate(new CheckingOperateRequestEntity
            {
                UpgradeAction = (LimitUpgradeAction)cmbOperation.SelectedItem,
            });
        }

        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            m_limitRuleDialogService.ResetOperate();
        }

        private void LicenceExpired_Click(object sender, RoutedEventArgs e)
        {
            CheckingDialog dialog = new CheckingDialog("Your licence has expired.");
            dialog.Owner = this;
            // ShowDialog gives false or null when the dialog is cancelled or closed. Only true
            // asks for registration.
            if (dialog.ShowDialog() == true)
            {
                Messenger.Default.Send<object>(this, MessageTokenType.ShowRegister);
            }
        }
    }
}
