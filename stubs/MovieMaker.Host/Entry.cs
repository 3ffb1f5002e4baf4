// Stand-in for the video editor's side of the bridge. The editor and its licence server are not
// part of this module; this answers every path the module sends, and never registers anyone.
using MovieMaker.Models.OperationFlow;
using System;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace MovieMaker.Bridge
{
    /// <summary>
    /// Dispatches the module's requests by path, on the caller's thread.
    /// </summary>
    public class Entry
    {
        /// <summary>
        /// Longest movie the free edition exports: five minutes at 30 frames a second.
        /// </summary>
        private const long FreeExportFrames = 5 * 60 * 30;

        /// <summary>
        /// Editing operations the free edition allows before the time-limit prompt.
        /// </summary>
        private const int FreeOperateCount = 3;

        private const string PurchaseUrl = "https://store.videoeditor.example/buy?edition=free";
        private const string OnlineRegisterUrl = "https://store.videoeditor.example/register";
        private const string ActivateUrl1 = "https://activate.videoeditor.example/offline";
        private const string ActivateUrl2 = "https://activate2.videoeditor.example/offline";

        public static Entry Instance { get; } = new Entry();

        private LimitEventRequestEntity m_limitEvent;
        private int m_operateCount;

        public void CallApi(RequestEntity request)
        {
            switch (request.Path)
            {
                case "Register.RegisterLimitEvent":
                    m_limitEvent = (LimitEventRequestEntity)request.Data;
                    break;
                case "Register.CheckingExport":
                    CheckingExport((CheckingExportRequestEntity)request.Data);
                    break;
                case "Register.CheckingOperate":
                    m_operateCount++;
                    if (m_operateCount > FreeOperateCount)
                    {
                        m_limitEvent.ShowTimeLimitAction(((CheckingOperateRequestEntity)request.Data).UpgradeAction);
                    }
                    break;
                case "Register.ResetOperate":
                    m_operateCount = 0;
                    break;
                case "Register.GetMailUrl":
                    ((MailRequestEntity)request.Data).MailAction(false, PurchaseUrl);
                    break;
                case "Register.OnlineRegister":
                    // The licence server cannot be reached from here, so no key is accepted and
                    // the user is led to offline activation.
                    ((OnlineRegisterRequestEntity)request.Data).NewworkAction();
                    break;
                case "Register.GetMachineCode":
                    GetMachineCode((OfflineMachineRequestEntity)request.Data);
                    break;
                case "Register.OfflineRegister":
                    ((OfflineRegisterRequestEntity)request.Data).DialogMessageAction("Offline Activation", "The activation code is not valid for this licence.");
                    break;
                case "Register.ShowOnlineRegister":
                    OpenAddress(OnlineRegisterUrl);
                    break;
                case "Register.ActivateURL1":
                    OpenAddress(ActivateUrl1);
                    break;
                case "Register.ActivateURL2":
                    OpenAddress(ActivateUrl2);
                    break;
                case "Register.RecordShowRegisterGA":
                case "Preview.PauseMainPreview":
                    Trace.WriteLine("Bridge: " + request.Path);
                    break;
            }
        }

        private void CheckingExport(CheckingExportRequestEntity request)
        {
            if (request.TotalTime > FreeExportFrames)
            {
                m_limitEvent.ShowExportAction();
                request.CalBackAction(false);
            }
            else
            {
                request.CalBackAction(true);
            }
        }

        private void GetMachineCode(OfflineMachineRequestEntity request)
        {
            if (string.IsNullOrWhiteSpace(request.LicenseCode))
            {
                request.DialogMessageAction("Offline Activation", "Please enter a licence key.");
                request.MachineCodeAction(string.Empty);
                return;
            }
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(request.LicenseCode + "|" + Environment.MachineName));
            request.MachineCodeAction(Convert.ToHexString(hash));
        }

        private void OpenAddress(string address)
        {
            Process.Start(new ProcessStartInfo(address) { UseShellExecute = true });
        }
    }
}
