using MovieMaker.RegistModule.ViewModels;
using MovieMaker.Translation;
using System.Reflection;
using Xunit;

namespace MovieMaker.RegistModule.Tests
{
    public class LabelTests
    {
        [Fact]
        public void EveryTranslationPropertyGetsAText()
        {
            // Any new view model with [Translation] properties belongs in this list, or its labels
            // go unchecked.
            object[] viewModels =
            {
                new RegisterMenuVM(null),
                new RegisterVM(new FakeDialogService()),
                new OffineRegisterVM(new FakeDialogService(), new FakeLog()),
                new CheckingDialogVM(),
                new TimeLimitVM(),
                new ExportInfoVM(),
            };

            foreach (object vm in viewModels)
            {
                foreach (PropertyInfo property in vm.GetType().GetProperties())
                {
                    if (property.GetCustomAttribute<TranslationAttribute>() != null)
                    {
                        // Fails when the label file lacks a key or maps it to blank text. Throws
                        // if the property is not a string.
                        Assert.False(string.IsNullOrWhiteSpace((string)property.GetValue(vm)), vm.GetType().Name + "." + property.Name);
                    }
                }
            }
        }
    }
}
