// Stand-in for the editor's plug-ins: the browser plug-in is a WPF WebBrowser.
using MovieMaker.Plugin;
using System;
using System.Windows.Controls;

namespace MovieMaker.Host
{
    public class PluginController : IPluginController
    {
        public IBrowserPlugin BrowserPlugin { get; } = new BrowserPlugin();
    }

    public class BrowserPlugin : IBrowserPlugin
    {
        private WebBrowser m_browser;

        public object View
        {
            get { return m_browser; }
        }

        public void CreateView()
        {
            m_browser = new WebBrowser();
        }

        /// <summary>
        /// Navigates to an address, or shows HTML; the colour of a tuple is not used.
        /// </summary>
        public void RefreshView(object data)
        {
            string content = (data is Tuple<object, object> tuple ? tuple.Item1 : data) as string;
            if (Uri.TryCreate(content, UriKind.Absolute, out Uri address))
            {
                m_browser?.Navigate(address);
            }
            else
            {
                m_browser?.NavigateToString(content);
            }
        }

        public string GetErrorHtml()
        {
            return "<html><body><p>There is no connection to the internet.</p></body></html>";
        }
    }
}
