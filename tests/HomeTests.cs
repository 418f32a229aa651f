/*
 * Tests the home page's actions and the rating prompt by reading the console lines that the stubs
 * print for the launcher, the browser, dialogs and toasts.
 */
using System.Linq;
using System.Threading.Tasks;
using com.cydavia.handbags_designs.Helpers;
using com.cydavia.handbags_designs.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace Tests
{
    public class HomeTests : AppTest
    {
        [Fact]
        public async Task BonusAppsOpensOurWork()
        {
            Start();
            Home.UserSelectionCommand.Execute("OurApps");
            await Until(() => ShownCount("[launcher] " + AppConstants.OurWorkUrl) == 1);
        }

        [Fact]
        public async Task PrivacyPolicyMenuItemOpensThePolicy()
        {
            Start();
            // Privacy Policy is a Shell menu item, activated here as a tap would activate it.
            var menuItem = (IMenuItemController)Shell.Items.Single(item => item.Title == "Privacy Policy");
            menuItem.Activate();
            await Until(() => ShownCount("[launcher] " + AppConstants.PrivacyPolicyUrl) == 1);
        }

        [Fact]
        public async Task AboutOpensTheQuickStartPage()
        {
            Start();
            // Runs on a view model made here, without opening its page.
            new AboutViewModel().OpenWebCommand.Execute(null);
            await Until(() => ShownCount("[browser] https://aka.ms/xamarin-quickstart") == 1);
        }

        [Fact]
        public async Task RateUsAsksEveryFifthStartUntilRated()
        {
            // Scripted answers: the first prompt gets 2 (Cancel) and the second gets 1 (OK).
            Start("2\n1\n");
            for (var use = 1; use <= 15; use++)
            {
                if (use > 1)
                {
                    // Sleep saves Properties to the file, and the new Load reads them back as the
                    // next start.
                    await App.SendSleepAsync();
                    App = Host.Phone.Load();
                }
                // The counts cover the whole console output, so use 12 sees two prompts: the one
                // at use 5 and the one at use 10.
                Assert.Equal(use < 5 ? 0 : use < 10 ? 1 : 2, ShownCount("[RATE US]"));
                // Shown once, after the prompt at use 5 is declined.
                Assert.Equal(use < 5 ? 0 : 1, ShownCount("Ok. Thank you."));
                // Accepting the prompt at use 10 opens the store page once, and no prompt follows.
                Assert.Equal(use < 10 ? 0 : 1, ShownCount("[launcher] " + AppConstants.AppStoreUrl));
            }
        }

        [Fact]
        public async Task FailuresInATapOrAPhotoLoadAreToasted()
        {
            Start();
            Home.UserSelectionCommand.Execute("Unknown");
            // An unknown option shows its own failure text.
            await Until(() => ShownCount("[toast] Oops. Something went wrong..") == 1);

            // Id 99 is past the five photos, so loading the photo fails.
            await Shell.GoToAsync("ItemDetailPage?ItemId=99");
            await Until(() => ShownCount("[toast] " + AppConstants.GenericError) == 1);
        }
    }
}
