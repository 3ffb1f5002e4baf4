using MovieMaker.LogFactory;
using MovieMaker.LogFactory.ITF;
using MovieMaker.UICommon.Dialog;
using System.Collections.Generic;

namespace MovieMaker.RegistModule.Tests
{
    /// <summary>
    /// Keeps the messages the view models show.
    /// </summary>
    public class FakeDialogService : IDialogService
    {
        /// <summary>
        /// Tests assert on its count, so every call adds one entry, duplicates included.
        /// </summary>
        public List<DialogOptions> Shown { get; } = new List<DialogOptions>();

        public void ShowMessageDialog(DialogOptions options)
        {
            Shown.Add(options);
        }
    }

    /// <summary>
    /// Discards everything. Tests need it only to construct OffineRegisterVM.
    /// </summary>
    public class FakeLog : ILog
    {
        public void Log(LogType type, string message)
        {
        }
    }
}
