/*
 * Upgrade window that shows a purchase page inside the browser plugin's view. Once the window has
 * loaded, RegisterVM.LoadNetwork supplies a URL, and LoadBuyUrlAsync passes it to PackBuyUrl.
 * PackBuyUrl tags it with an mt_func query parameter chosen from the LimitUpgradeAction given at
 * construction. Without an internet connection, the plugin's error HTML takes the URL's place. The
 * plugin view is created on demand and placed into webBrowser; on close the plugin is refreshed to
 * a fixed address and the view is detached.
 */
using MovieMaker.Common;
using MovieMaker.Common.Utls;
using MovieMaker.DependencyInjection;
using MovieMaker.LogFactory;
using MovieMaker.LogFactory.ITF;
using MovieMaker.Models.OperationFlow;
using MovieMaker.RegistModule.ViewModels;
using MovieMaker.MVVM;
using MovieMaker.Plugin;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Tuple = System.Tuple<object,object>;
using MovieMaker.UICommon.Infrastructure;

namespace MovieMaker.RegistModule.Views
{
    /// <summary>
    /// RegisterView.xaml 的交互逻辑
    /// </summary>
    public partial class RegisterView : MetroView, IModalWindow
    {
        protected override Type VMType
        {
            get
            {
                return typeof(RegisterVM);
            }
        }
        private IPluginController m_pluginController;
        private ILog m_logger;
        /// <summary>
        /// Set once in the constructor and read only by PackBuyUrl. None adds no parameter.
        /// </summary>
        private LimitUpgradeAction _limit;

        public RegisterView(LimitUpgradeAction limit = LimitUpgradeAction.None)
        {
            this.InitializeComponent();
            // In the XAML designer the services and the Loaded handler are skipped, so
            // m_pluginController stays null there.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                _limit = limit;
                m_pluginController = Application.Current.GetService<IPluginController>();
                m_logger = Application.Current.GetService<ILog>();
                // If DataContext is not a RegisterVM when Loaded fires, no page is loaded.
                this.Loaded += (sender, e) =>
                {
                    (DataContext as RegisterVM)?.LoadNetwork((url) =>
                    {
                        LoadBuyUrlAsync(url);
                    });                  
                };
            }        
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool? Result
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Although a task is started, all the work runs through Dispatcher.Invoke on the UI
        /// thread, because the plugin view ends up inside webBrowser, a UI element. The background
        /// task only blocks on that call.
        /// </summary>
        private void LoadBuyUrlAsync(string url)
        {
            Task.Factory.StartNew(() =>
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    if (m_pluginController.BrowserPlugin.View == null)
                    {
                        m_pluginController.BrowserPlugin.CreateView();
                    }
                    // When offline, url is replaced by the result of GetNetworkUrl, and PackBuyUrl
                    // then works on that value instead.
                    if (!InternetUtil.IsConnectInternet())
                    {
                        url = GetNetworkUrl();
                    }
                    // The second element is a colour string handed to the plugin along with the
                    // page.
                    Tuple data = System.Tuple.Create<object, object>(PackBuyUrl(url), "#FFFFFFFF");
                    m_pluginController.BrowserPlugin.RefreshView(data);
                    // A view created on an earlier load is reused rather than rebuilt.
                    webBrowser.Content = m_pluginController.BrowserPlugin.View;
                }));
            });
        }

        /// <summary>
        /// Appends with "&amp;", which assumes url already has a query string. For example,
        /// Export_ExportButton_register turns "...?a=1" into
        /// "...?a=1&amp;mt_func=export_btn_upgrade". Values not listed here, including None, leave
        /// url unchanged. The final value is logged at debug level.
        /// </summary>
        private string PackBuyUrl(string url)
        {
            switch (_limit)
            {
                case LimitUpgradeAction.Logo_preview_register:
                    url += "&mt_func=register_icon";
                    break;
                case LimitUpgradeAction.Logo_about_register:
                    url += "&mt_func=menu_help_license";
                    break;
                case LimitUpgradeAction.Timeline_AddMaterial_register:
                    url += "&mt_func=track_add_material_upgrade";
                    break;
                case LimitUpgradeAction.Timeline_ChangeSpeed_register:
                    url += "&mt_func=track_speed_adjust_upgrade";
                    break;
                case LimitUpgradeAction.Timeline_CutSegment_register:
                    url += "&mt_func=track_trim_material_upgrade";
                    break;
                case LimitUpgradeAction.Timeline_MoveSegment_register:
                    url += "&mt_func=track_move_upgrade";
                    break;
                case LimitUpgradeAction.Export_ExportButton_register:
                    url += "&mt_func=export_btn_upgrade";
                    break;
                case LimitUpgradeAction.Export_PopuView_register:
                    url += "&mt_func=export_pop_banner_upgrade";
                    break;
                case LimitUpgradeAction.OpenProject_LimitPopuView_register:
                    url += "&mt_func=openproject_upgrade";
                    break;
            }
            m_logger?.Log(LogType.Debug, "request upgrade url:" + url);
            return url;
        }

        /// <summary>
        /// Returns null if BrowserPlugin is null.
        /// </summary>
        private string GetNetworkUrl()
        {
            return m_pluginController.BrowserPlugin?.GetErrorHtml();
        }

        /// <summary>
        /// Clearing webBrowser.Content detaches the plugin view from this window before base
        /// cleanup. A WPF element can have only one parent, so this lets another window host the
        /// view later.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            m_pluginController.BrowserPlugin?.RefreshView("https://about.html");
            webBrowser.Content = null;
            base.OnClosed(e);
        }

      
        void IModalWindow.Show()
        {
            this.Show();
        }
    }
}
