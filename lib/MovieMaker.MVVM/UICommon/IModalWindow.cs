namespace MovieMaker.UICommon.Infrastructure
{
    /// <summary>
    /// A window that IShowModalBox can show.
    /// </summary>
    public interface IModalWindow
    {
        bool? Result { get; }

        void Show();
    }
}
