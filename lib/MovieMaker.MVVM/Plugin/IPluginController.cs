namespace MovieMaker.Plugin
{
    /// <summary>
    /// The editor's plug-ins.
    /// </summary>
    public interface IPluginController
    {
        IBrowserPlugin BrowserPlugin { get; }
    }

    /// <summary>
    /// A browser view shared by the editor's windows.
    /// </summary>
    public interface IBrowserPlugin
    {
        /// <summary>
        /// The browser's UI element; null until CreateView.
        /// </summary>
        object View { get; }

        void CreateView();

        /// <summary>
        /// data is an address or HTML, or a Tuple&lt;object, object&gt; of one and a background colour.
        /// </summary>
        void RefreshView(object data);

        /// <summary>
        /// The page shown when there is no connection.
        /// </summary>
        string GetErrorHtml();
    }
}
