using System;
using System.Threading;
using Xunit;

namespace ToolBox.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensLoginFormAndEndsWhenItCloses()
        {
            Thread main;
            LoginForm form = WinForms.StartMain(out main);
            form.Invoke(new Action(form.Close));
            Assert.True(main.Join(10000));
        }
    }
}
