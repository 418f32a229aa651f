/*
 * Tests that loading the app lands in AppShell on the MainPage route, with one FlyoutItem holding
 * the Home and Gallery sections and a separate Privacy Policy item.
 */
using System.Linq;
using com.cydavia.handbags_designs;
using com.cydavia.handbags_designs.Views;
using Xamarin.Forms;
using Xunit;

namespace Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void StartShowsHomeInTheShell()
        {
            Start();

            Assert.IsType<AppShell>(Shell);
            Assert.Equal("//MainPage", Shell.CurrentState.Location.ToString());
            Assert.IsType<MainPage>(Shell.CurrentPage);
            var flyout = Shell.Items.OfType<FlyoutItem>().Single().Items.Select(section => section.Title);
            Assert.Equal(new[] { "Home", "Gallery" }, flyout);
            Assert.Contains(Shell.Items, item => item.Title == "Privacy Policy");
        }
    }
}
