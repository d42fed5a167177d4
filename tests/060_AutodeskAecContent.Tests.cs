using System;
using Autodesk.Aec.Content.WizardFramework.Command;
using Xunit;

namespace Tests
{
    // The wizard view models hold WPF image types, which do not load under Mono; only the command rules are tested.
    public class WizardFrameworkTests
    {
        [Fact]
        public void ParameterCommandPassesParameterAndRunsPreExecuteFirst()
        {
            string order = "";
            var command = new RelayCommand<string>(p => order += "pre:" + p + ";", p => order += "run:" + p, p => p == "ok");
            Assert.True(command.CanExecute("ok"));
            Assert.False(command.CanExecute("no"));
            command.Execute("no");
            Assert.Equal("pre:no;run:no", order);
            Assert.Throws<InvalidCastException>(() => command.CanExecute(3));
        }
    }
}
