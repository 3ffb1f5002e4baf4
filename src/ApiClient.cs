/*
 * Wraps each registration and preview operation in a RequestEntity and hands it to
 * Entry.Instance.CallApi. The request's Path is a dotted string naming the target. Operations that
 * need input or report back put a license code, an activation code and callback delegates into a
 * typed Data object, while the rest send the path alone. No method returns a value, so anything
 * coming back reaches the caller only through the delegates it passed in.
 */
using MovieMaker.Bridge;
using MovieMaker.Models.OperationFlow;
using System;

namespace MovieMaker.RegistModule
{
    /// <summary>
    /// Holds no fields, and every method builds a new request on each call, so calls share no state
    /// here.
    /// </summary>
    internal static class ApiClient
    {
        public static void RecordShowRegisterGA()
        {
            RequestEntity request = new RequestEntity()
            {
                Path = "Register.RecordShowRegisterGA"
            };
            Entry.Instance.CallApi(request);
        }

        /// <summary>
        /// The action is not called here. It is stored on MailRequestEntity.MailAction and travels
        /// with the request as its Data.
        /// </summary>
        public static void GetMailUrl(Action<bool, string> action)
        {
            MailRequestEntity data = new MailRequestEntity()
            {
                MailAction = action
            };
            RequestEntity request = new RequestEntity()
            {
                Path = "Register.GetMailUrl",
                Data = data
            };
            Entry.Instance.CallApi(request);
        }

        /// <summary>
        /// Packs the license and three callbacks. showMessage takes a title and a message, while
        /// registerSuccessAction and networkAction take nothing. None of them is invoked here, and
        /// networkAction is stored under the property NewworkAction.
        /// </summary>
        public static void OnlineRegister(string license, Action<string, string> showMessage, Action registerSuccessAction, Action networkAction)
        {
            OnlineRegisterRequestEntity data = new OnlineRegisterRequestEntity()
            {
                LicenseCode = license,
                DialogMessageAction = showMessage,
                RegisterSuccessAction = registerSuccessAction,
                NewworkAction = networkAction
            };
            RequestEntity request = new RequestEntity()
            {
                Path = "Register.OnlineRegister",
                Data = data
            };
            Entry.Instance.CallApi(request);
        }

        public static void ShowOnlineRegister()
        {
            RequestEntity request = new RequestEntity()
            {
                Path = "Register.ShowOnlineRegister"
            };
            Entry.Instance.CallApi(request);
        }

        public static void ActivateURL1()
        {
            RequestEntity request = new RequestEntity()
            {
                Path = "Register.ActivateURL1"
            };
            Entry.Instance.CallApi(request);
        }

        public static void ActivateURL2()
        {
            RequestEntity request = new RequestEntity()
            {
                Path = "Register.ActivateURL2"
            };
            Entry.Instance.CallApi(request);
        }

        /// <summary>
        /// OffineRegisterVM calls this each time its LicenseCode is set. Its machineAction stores
        /// the code it receives as MachineCode.
        /// </summary>
        public static void GetMachineCode(string license, Action<string, string> showMessage, Action<string> machineAction)
        {
            OfflineMachineRequestEntity data = new OfflineMachineRequestEntity()
            {
                LicenseCode = license,
                DialogMessageAction = showMessage,
                MachineCodeAction = machineAction
            };
            RequestEntity request = new RequestEntity()
            {
                Path = "Register.GetMachineCode",
                Data = data
            };
            Entry.Instance.CallApi(request);
        }

        /// <summary>
        /// The path is Register.OfflineRegister, not the method's own name. The license and
        /// activation code are passed exactly as given, with no trimming or empty check here.
        /// </summary>
        public static void OfflineActivate(string license, string activationCode, Action<string, string> showMessage, Action registerSuccessAction)
        {
            OfflineRegisterRequestEntity data = new OfflineRegisterRequestEntity()
            {
                LicenseCode = license,
                ActivationCode = activationCode,
                DialogMessageAction = showMessage,
                RegisterSuccessAction = registerSuccessAction,
            };
            RequestEntity request = new RequestEntity()
            {
                Path = "Register.OfflineRegister",
                Data = data
            };
            Entry.Instance.CallApi(request);
        }

        /// <summary>
        /// Targets the Preview module's PauseMainPreview path rather than Register, and carries no
        /// data.
        /// </summary>
        public static void PreviewPause()
        {
            RequestEntity request = new RequestEntity()
            {
                Path = "Preview.PauseMainPreview"
            };
            Entry.Instance.CallApi(request);
        }
    }
}
