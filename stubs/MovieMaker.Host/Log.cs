// Stand-in for the editor's logger: writes to Trace.
using MovieMaker.LogFactory;
using MovieMaker.LogFactory.ITF;
using System.Diagnostics;

namespace MovieMaker.Host
{
    public class Log : ILog
    {
        void ILog.Log(LogType type, string message)
        {
            Trace.WriteLine(type + ": " + message);
        }
    }
}
