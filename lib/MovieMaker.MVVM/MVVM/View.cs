using Microsoft.Extensions.DependencyInjection;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MovieMaker.MVVM
{
    /// <summary>
    /// A control whose view model is created from the application's services.
    /// </summary>
    public class View : UserControl
    {
        public View()
        {
            // Set before the derived constructor's InitializeComponent returns, so a derived view
            // can read its view model right after it.
            if (VMType != null)
            {
                DataContext = ActivatorUtilities.CreateInstance((IServiceProvider)Application.Current, VMType);
            }
        }

        /// <summary>
        /// The view model type; null leaves the DataContext to the derived view.
        /// </summary>
        protected virtual Type VMType => null;
    }
}
