// Stand-in for the editor's analytics service: writes each event's type name to Trace.
using MovieMaker.GAService.ITF;
using System.Diagnostics;

namespace MovieMaker.Host
{
    public class GAService : IGAService
    {
        public void RecordBehavior(object behavior)
        {
            Trace.WriteLine("GA: " + behavior.GetType().Name);
        }
    }
}
