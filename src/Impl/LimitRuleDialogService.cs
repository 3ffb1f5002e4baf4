/*
 * Routes the editor's usage limits to upgrade prompts. The constructor gives two dialog callbacks
 * to the bridge under "Register.RegisterLimitEvent". The three public methods forward limit checks
 * and a reset to the bridge, each under its own "Register." path. Each callback opens the export
 * or time-limit dialog through the modal box service and blocks until the dialog finishes. It then
 * records an analytics event that matches the user's choice, and when the user picks upgrade it
 * executes the shared static EnterLicenseKeyCommand.
 */
using MovieMaker.Bridge;
using MovieMaker.DependencyInjection;
using MovieMaker.GAService.ITF;
using MovieMaker.GAService.Models.Export;
using MovieMaker.GAService.Models.Register;
using MovieMaker.Models.OperationFlow;
using MovieMaker.RegistModule.ITF;
using MovieMaker.RegistModule.Views;
using MovieMaker.UICommon.ITF;
using System;
using System.Windows;
using System.Windows.Input;

namespace MovieMaker.RegistModule.Impl
{
    /// <summary>
    /// Holds no limit state of its own: every check goes through the bridge, and the dialog
    /// callbacks are registered once, in the constructor.
    /// </summary>
    public class LimitRuleDialogService : ILimitRuleDialogService
    {
        /// <summary>  
        /// 彈出視窗顯示服務
        /// </summary> 
        private IShowModalBox m_showModalBox;

        /// <summary>  
        /// GA 行為紀錄服務
        /// </summary> 
        private IGAService _gAService;

        /// <summary>  
        /// 輸入金鑰命令
        /// </summary> 
        private static ICommand m_enterLicenseKeyCommand;

        /// <summary>
        /// Static and shared by every instance, and only code in this assembly can assign it. It
        /// must hold a command before a user picks upgrade in either dialog, because both dialogs
        /// call Execute on it directly.
        /// </summary>
        public static ICommand EnterLicenseKeyCommand
        {
            get { return m_enterLicenseKeyCommand; }
            internal set { m_enterLicenseKeyCommand = value; }
        }

        /// <summary>  
        /// Register cross language service 
        /// </summary>
        public LimitRuleDialogService(IShowModalBox in_showModalBox)
        {
            m_showModalBox = in_showModalBox;
            // Resolved once and may be null; every RecordBehavior call below goes through ?., so a
            // missing service only skips the event.
            _gAService = Application.Current.GetService<IGAService>();

            // ShowExportAction takes no argument, and ShowTimeLimitAction takes the
            // LimitUpgradeAction that was blocked. Both call Wait on the dialog task, so whoever
            // invokes them stays blocked until the dialog closes.
            var eventRequest = new LimitEventRequestEntity
            {
                ShowExportAction = () =>
                {
                    var window = new ExportInfoView();
                    m_showModalBox.ShowModalBoxAsync(window, (result) =>
                    {
                        // A null Result means the export dialog was closed without a choice and
                        // records a close event. True records an upgrade and runs the command, and
                        // false records nothing.
                        if (window.Result != null)
                        {
                            if ((bool)window.Result)
                            {
                                _gAService?.RecordBehavior(new RegisterExportUpgrade());
                                // Always passes LimitUpgradeAction.Export. The upgrade event for
                                // this path is the RegisterExportUpgrade recorded just above, not
                                // one chosen by RecordUpgradeGa.
                                EnterLicenseKeyCommand.Execute(LimitUpgradeAction.Export);
                            }
                        }
                        else
                        {
                            _gAService?.RecordBehavior(new RegisterExportUpgradeClose());
                        }
                    }).Wait();
                },
                ShowTimeLimitAction = (upgradeAction) =>
                {
                    ShowOperateTimeLimit(upgradeAction).Wait();
                },
            };

            // The callbacks travel as the request's Data, and they capture this instance's modal
            // box and analytics service.
            Entry.Instance.CallApi(new RequestEntity
            {
                Path = "Register.RegisterLimitEvent",
                Data = eventRequest,
            });
        }

        /// <summary>
        /// 匯出檢查
        /// </summary>
        /// <param name="totalFrame">目前影片總時長</param>
        /// <param name="callbackAction">回呼方法</param>
        public void CheckingExport(long totalFrame, Action<bool> callbackAction)
        {
            // totalFrame is copied unchanged into TotalTime. The answer comes back through
            // callbackAction, stored as CalBackAction, not through a return value, so callers must
            // continue their export flow inside the callback.
            var checkingExportRequest = new CheckingExportRequestEntity
            {
                TotalTime = totalFrame,
                CalBackAction = callbackAction,
            };

            Entry.Instance.CallApi(new RequestEntity
            {
                Path = "Register.CheckingExport",
                Data = checkingExportRequest,
            });
        }

        /// <summary>
        /// 檢查操作限制
        /// </summary>
        /// <param name="request">請求對象</param>
        public void CheckingOperate(CheckingOperateRequestEntity request)
        {
            // The request is forwarded as it is, without checks.
            Entry.Instance.CallApi(new RequestEntity
            {
                Path = "Register.CheckingOperate",
                Data = request,
            });
        }

        /// <summary>
        /// 重設Operate
        /// </summary>
        public void ResetOperate()
        {
            // Sends no Data; the path alone identifies the request.
            Entry.Instance.CallApi(new RequestEntity
            {
                Path = "Register.ResetOperate",
            });
        }


        /// <summary>
        /// 展示操作集
        /// </summary>
        /// <param name="upgradeAction">升版升級類型(裝置)</param>
        private System.Threading.Tasks.Task<bool> ShowOperateTimeLimit(LimitUpgradeAction upgradeAction)
        {
            // A new view is built for each prompt, so a Result from an earlier prompt is never
            // reused.
            var timelimitWindow = new TimeLimitView();

            return m_showModalBox.ShowModalBoxAsync(timelimitWindow, (result) =>
            {
                // Null records a close event; true records an upgrade event and runs
                // EnterLicenseKeyCommand with the same action; false records a keep-trying event.
                // Example: Trim with false gives TrimUpgradeKeeptriyng and no command.
                if (timelimitWindow.Result != null)
                {
                    if ((bool)timelimitWindow.Result)
                    {
                        RecordUpgradeGa(upgradeAction);
                        EnterLicenseKeyCommand.Execute(upgradeAction);
                    }
                    else
                    {
                        //GA Tracking
                        RecordKeepTrying(upgradeAction);
                    }
                }
                else
                {
                    //GA Tracking
                    RecordUpgradeClose(upgradeAction);
                }
            });
        }

        /// <summary>
        /// 紀錄升版Ga
        /// </summary>
        /// <param name="upgradeAction">升級注入裝置誰進行升版</param>
        private void RecordUpgradeGa(LimitUpgradeAction upgradeAction)
        {
            // Maps Speed, Trim, TrackMove, Material and Project to their upgrade events; any other
            // value, such as Export or Unlock, records nothing.
            if (upgradeAction == LimitUpgradeAction.Speed)
            {
                _gAService?.RecordBehavior(new RegisterSpeedAdjustUpgrade());
            }
            else if (upgradeAction == LimitUpgradeAction.Trim)
            {
                _gAService?.RecordBehavior(new RegisterTrimAdjustUpgrade());                
            }
            else if (upgradeAction == LimitUpgradeAction.TrackMove)
            {
                _gAService?.RecordBehavior(new RegisterMoveAdjustUpgrade());                
            }
            else if (upgradeAction == LimitUpgradeAction.Material)
            {
                _gAService?.RecordBehavior(new RegisterAddMaterialUpgrade());                
            }
            else if (upgradeAction == LimitUpgradeAction.Project)
            {
                _gAService?.RecordBehavior(new OpenprojectUpgrade());                
            }

        }

        /// <summary>
        /// 紀錄仍繼續嘗試
        /// </summary>
        /// <param name="upgradeAction">升級注入裝置誰進行升版</param>
        private void RecordKeepTrying(LimitUpgradeAction upgradeAction)
        {
            // Same five-way mapping, for the keep-trying choice.
            if (upgradeAction == LimitUpgradeAction.Speed)
            {
                _gAService?.RecordBehavior(new SpeedUpgradeKeeptriyng());
            }
            else if (upgradeAction == LimitUpgradeAction.Trim)
            {
                _gAService?.RecordBehavior(new TrimUpgradeKeeptriyng());
            }
            else if (upgradeAction == LimitUpgradeAction.TrackMove)
            {
                _gAService?.RecordBehavior(new TrackMoveUpgradeKeeptriyng());
            }
            else if (upgradeAction == LimitUpgradeAction.Material)
            {
                _gAService?.RecordBehavior(new AddMaterialUpgradeKeeptriyng());
            }
            else if (upgradeAction == LimitUpgradeAction.Project)
            {
                _gAService?.RecordBehavior(new OpenprojectKeeptriyng());
            }

        }

        /// <summary>
        /// 紀錄升版關閉
        /// </summary>
        /// <param name="upgradeAction">升級注入裝置誰進行升版</param>
        private void RecordUpgradeClose(LimitUpgradeAction upgradeAction)
        {
            // Same mapping, for a dialog closed without a choice.
            if (upgradeAction == LimitUpgradeAction.Speed)
            {
                _gAService?.RecordBehavior(new SpeedUpgradeClose());
            }
            else if (upgradeAction == LimitUpgradeAction.Trim)
            {
                _gAService?.RecordBehavior(new TrimUpgradeClose());
            }
            else if (upgradeAction == LimitUpgradeAction.TrackMove)
            {
                _gAService?.RecordBehavior(new TrackMoveUpgradeClose());
            }
            else if (upgradeAction == LimitUpgradeAction.Material)
            {
                _gAService?.RecordBehavior(new AddMaterialUpgradeClose());
            }
            else if (upgradeAction == LimitUpgradeAction.Project)
            {
                _gAService?.RecordBehavior(new OpenprojectUpgradeClose());
            }
        }
    }
}
