using Microsoft.Extensions.DependencyInjection;
using System;
using System.Windows;

namespace MovieMaker.DependencyInjection
{
    /// <summary>
    /// Resolves services through the application, which is the host's service provider.
    /// </summary>
    public static class ApplicationExtensions
    {
        /// <summary>
        /// Null when nothing is registered for T.
        /// </summary>
        public static T GetService<T>(this Application application)
        {
            return ((IServiceProvider)application).GetService<T>();
        }
    }
}
