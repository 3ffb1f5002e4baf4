using MovieMaker.RegistModule.ViewModels;
using Xunit;

namespace MovieMaker.RegistModule.Tests
{
    public class OnlineRegisterTests
    {
        [Fact]
        public void RegisterIsEnabledOnlyWhileAKeyIsTyped()
        {
            RegisterVM vm = new RegisterVM(new FakeDialogService());
            Assert.False(vm.RegistIsEnable);

            vm.InputLicenseCode = "ABCD-1234";
            Assert.True(vm.RegistIsEnable);

            vm.InputLicenseCode = "";
            Assert.False(vm.RegistIsEnable);
        }

        [Fact]
        public void LoadNetworkHandsThePurchaseAddressToTheBrowser()
        {
            RegisterVM vm = new RegisterVM(new FakeDialogService());
            string loaded = null;

            // Assumes the address is handed back before LoadNetwork returns.
            vm.LoadNetwork((url) => loaded = url);

            // Only the scheme and the presence of a query are checked, not a fixed address.
            Assert.StartsWith("https://", loaded);
            Assert.Contains("?", loaded);
            Assert.True(vm.IsOnlineVisible);
        }
    }
}
