using Microsoft.Extensions.DependencyInjection;
using MovieMaker.GAService.ITF;
using MovieMaker.Host;
using MovieMaker.LogFactory.ITF;
using MovieMaker.Plugin;
using MovieMaker.RegistModule.Impl;
using MovieMaker.RegistModule.ITF;
using MovieMaker.UICommon.Dialog;
using MovieMaker.UICommon.ITF;
using System;
using System.Windows;

namespace MovieMaker.Example
{
    /// <summary>
    /// Does the editor's part: holds the services the module asks for and starts its menu.
    /// </summary>
    public class App : Application, IServiceProvider
    {
        private readonly IServiceProvider m_services;

        public App()
        {
            ServiceCollection services = new ServiceCollection();
            // View and MetroView build view models from these; a view model constructor parameter
            // not registered here makes ActivatorUtilities throw when its view is created.
            services.AddSingleton<IShowModalBox, ShowModalBox>();
            services.AddSingleton<IDialogService, DialogService>();
            services.AddSingleton<ILog, Log>();
            services.AddSingleton<IGAService, Host.GAService>();
            services.AddSingleton<IPluginController, PluginController>();
            services.AddSingleton<ILimitRuleDialogService, LimitRuleDialogService>();
            m_services = services.BuildServiceProvider();
        }

        /// <summary>
        /// The views and ApplicationExtensions cast Application.Current to IServiceProvider, so App
        /// must keep implementing it. Unregistered types give null.
        /// </summary>
        public object GetService(Type serviceType)
        {
            return m_services.GetService(serviceType);
        }

        [STAThread]
        public static void Main()
        {
            new App().Run(new MainWindow());
        }
    }
}
