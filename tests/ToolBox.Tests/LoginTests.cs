using LoginService;
using ToolBox.Common;
using Xunit;

namespace ToolBox.Tests
{
    public class LoginTests
    {
        [Fact]
        public void RightPasswordLogsInAndWrongOneIsRefused()
        {
            User.uid = 0;
            User.Wangwnag = null;
            using (new LoginServiceStub())
            {
                WinForms.WithLoginForm(false, form =>
                {
                    Assert.Equal("账号或密码错误", form.Login("测试用户", "123456"));
                    Assert.Equal(0, User.uid);
                    Assert.Null(User.Wangwnag);
                    Assert.Contains("测试用户", form.Login("测试用户", "654321"));
                });
            }
            Assert.Equal(1002, User.uid);
            Assert.Equal("测试用户", User.Wangwnag);
        }

        [Fact]
        public void EmptyFieldGivesMessageWithoutCallingService()
        {
            // 没有服务在监听:一旦调用服务就会抛出异常
            WinForms.WithLoginForm(false, form =>
            {
                Assert.Equal("请输入账号和密码", form.Login("admin", ""));
                Assert.Equal("请输入账号和密码", form.Login("", "123456"));
            });
        }
    }
}
