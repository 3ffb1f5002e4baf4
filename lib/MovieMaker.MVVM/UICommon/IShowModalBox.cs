using MovieMaker.UICommon.Infrastructure;
using System;
using System.Threading.Tasks;

namespace MovieMaker.UICommon.ITF
{
    /// <summary>
    /// Shows a window modally over the editor.
    /// </summary>
    public interface IShowModalBox
    {
        /// <summary>
        /// resultAction gets the window's Result once it closes; the task gives Result == true.
        /// </summary>
        Task<bool> ShowModalBoxAsync(IModalWindow window, Action<bool?> resultAction = null);
    }
}
