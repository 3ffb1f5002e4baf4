using MovieMaker.Models.OperationFlow;
using System;

namespace MovieMaker.RegistModule.ITF
{
    /// <summary>
    /// 限制視窗展示規則
    /// </summary>
    public interface ILimitRuleDialogService
    {
        /// <summary>
        /// 重設Operate
        /// </summary>
        void ResetOperate();

        /// <summary>
        /// 檢查操作限制
        /// </summary>
        /// <param name="request">請求對象</param>
        void CheckingOperate(CheckingOperateRequestEntity request);

        /// <summary>
        /// 匯出檢查
        /// </summary>
        /// <param name="totalFrame">目前影片總時長</param>
        /// <param name="callbackAction">回呼方法</param>
        void CheckingExport(long totalFrame, Action<bool> callbackAction);
    }
}
