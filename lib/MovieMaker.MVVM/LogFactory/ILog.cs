namespace MovieMaker.LogFactory
{
    public enum LogType
    {
        Debug
    }
}

namespace MovieMaker.LogFactory.ITF
{
    /// <summary>
    /// The editor's log.
    /// </summary>
    public interface ILog
    {
        void Log(LogType type, string message);
    }
}
