using GalaSoft.MvvmLight.Messaging;
using MovieMaker.Models.Model.EnumType;
using MovieMaker.RegistModule.ViewModels;
using Xunit;

namespace MovieMaker.RegistModule.Tests
{
    public class OfflineRegisterTests
    {
        [Fact]
        public void LicenceGetsMachineCodeAndEnablesActivate()
        {
            OffineRegisterVM vm = new OffineRegisterVM(new FakeDialogService(), new FakeLog());

            // Setting the key alone must produce the machine code before the next line, so the
            // fetch is expected to be synchronous.
            vm.LicenseCode = "ABCD-1234";

            Assert.False(string.IsNullOrWhiteSpace(vm.MachineCode));
            Assert.True(vm.RegistIsEnable);
            Assert.True(vm.ActivateEnable);
        }

        [Fact]
        public void BlankLicenceLeavesRegisterAndActivateOff()
        {
            FakeDialogService dialogs = new FakeDialogService();
            OffineRegisterVM vm = new OffineRegisterVM(dialogs, new FakeLog());
            vm.LicenseCode = "ABCD-1234";

            // Exactly one message is expected, so the earlier valid key must have shown none.
            vm.LicenseCode = "";

            Assert.False(vm.RegistIsEnable);
            Assert.False(vm.ActivateEnable);
            Assert.Single(dialogs.Shown);
        }

        [Fact]
        public void ActivateIsRefusedAndNothingIsRegistered()
        {
            FakeDialogService dialogs = new FakeDialogService();
            OffineRegisterVM vm = new OffineRegisterVM(dialogs, new FakeLog());
            vm.LicenseCode = "ABCD-1234";
            vm.ActivationCode = "0000-1111";
            bool registered = false;
            // A fresh recipient, unregistered before the asserts, keeps this handler off the
            // shared Messenger even when an assert fails.
            object recipient = new object();
            Messenger.Default.Register<bool>(recipient, MessageTokenType.OfflineRegistered, (value) => registered = true);

            vm.ActivateCommand.Execute(null);

            Messenger.Default.Unregister(recipient);
            Assert.False(registered);
            // The refusal must come as exactly one message with text.
            Assert.False(string.IsNullOrEmpty(Assert.Single(dialogs.Shown).DialogMessage));
        }
    }
}
