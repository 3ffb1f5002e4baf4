using System;

namespace MovieMaker.Models.OperationFlow
{
    /// <summary>
    /// A call to the editor through the bridge: Path names the handler, Data carries its request.
    /// </summary>
    public class RequestEntity
    {
        public string Path { get; set; }

        public object Data { get; set; }
    }

    /// <summary>
    /// Asks for the purchase address; MailAction gets whether it has expired and the address.
    /// </summary>
    public class MailRequestEntity
    {
        public Action<bool, string> MailAction { get; set; }
    }

    /// <summary>
    /// Registers a licence key online.
    /// </summary>
    public class OnlineRegisterRequestEntity
    {
        public string LicenseCode { get; set; }

        public Action<string, string> DialogMessageAction { get; set; }

        public Action RegisterSuccessAction { get; set; }

        /// <summary>
        /// Run when the licence server cannot be reached.
        /// </summary>
        public Action NewworkAction { get; set; }
    }

    /// <summary>
    /// Asks for the machine code that offline activation submits.
    /// </summary>
    public class OfflineMachineRequestEntity
    {
        public string LicenseCode { get; set; }

        public Action<string, string> DialogMessageAction { get; set; }

        public Action<string> MachineCodeAction { get; set; }
    }

    /// <summary>
    /// Activates a licence with the activation code got for its machine code.
    /// </summary>
    public class OfflineRegisterRequestEntity
    {
        public string LicenseCode { get; set; }

        public string ActivationCode { get; set; }

        public Action<string, string> DialogMessageAction { get; set; }

        public Action RegisterSuccessAction { get; set; }
    }

    /// <summary>
    /// The prompts the editor shows when a free-edition limit is hit.
    /// </summary>
    public class LimitEventRequestEntity
    {
        public Action ShowExportAction { get; set; }

        public Action<LimitUpgradeAction> ShowTimeLimitAction { get; set; }
    }

    /// <summary>
    /// Asks whether a movie of TotalTime frames may be exported; CalBackAction gets the answer.
    /// </summary>
    public class CheckingExportRequestEntity
    {
        public long TotalTime { get; set; }

        public Action<bool> CalBackAction { get; set; }
    }

    /// <summary>
    /// Counts an editing operation against the free edition's allowance.
    /// </summary>
    public class CheckingOperateRequestEntity
    {
        public LimitUpgradeAction UpgradeAction { get; set; }
    }
}
