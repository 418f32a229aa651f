/*
 * Base class for the app tests. Start points the properties file at a new temporary folder, sends
 * console output to Screen, feeds scripted answers as console input, and loads the app through the
 * host stub. Tap and OpenPhoto run the home command or a gallery tap, then call Until to poll
 * until Shell shows the expected page. ShownCount reads the results back from the console text.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using com.cydavia.handbags_designs;
using com.cydavia.handbags_designs.ViewModels;
using com.cydavia.handbags_designs.Views;
using Host;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Starts the app as stubs/Host does, on empty Properties, with the console as the phone's screen.</summary>
    public abstract class AppTest
    {
        protected readonly StringWriter Screen = new StringWriter();
        protected App App;
        protected Shell Shell => (Shell)App.MainPage;
        protected MainPage Home => (MainPage)Shell.CurrentPage;

        protected void Start(string answers = "")
        {
            // A new folder on each Start means empty Properties; a later Phone.Load in the same
            // test reuses the folder, so state carries over restarts.
            Environment.SetEnvironmentVariable("HANDBAGS_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
            Console.SetOut(Screen);
            // Each line answers one console dialog; once the input runs out, a dialog reads as
            // Cancel.
            Console.SetIn(new StringReader(answers));
            App = Phone.Load();
        }

        protected async Task<T> Tap<T>(string option) where T : Page
        {
            Home.UserSelectionCommand.Execute(option);
            await Until(() => Shell.CurrentPage is T);
            return (T)Shell.CurrentPage;
        }

        protected async Task<ItemDetailViewModel> OpenPhoto(ItemsViewModel gallery, int index)
        {
            gallery.ItemTapped.Execute(gallery.Items[index]);
            await Until(() => Shell.CurrentPage is ItemDetailPage);
            var photoPage = (ItemDetailViewModel)Shell.CurrentPage.BindingContext;
            // Photo can be filled after navigation ends, so this waits for the tapped Id.
            await Until(() => photoPage.Photo?.Id == gallery.Items[index].Id);
            return photoPage;
        }

        protected async Task Until(Func<bool> condition, int seconds = 5)
        {
            // Polls every 20 ms, so 5 seconds allows at most 250 checks; when the final check
            // fails, the assert shows the console text.
            for (var waited = 0; waited < seconds * 1000 && !condition(); waited += 20)
                await Task.Delay(20);
            Assert.True(condition(), Screen.ToString());
        }

        /// <summary>
        /// Counts lines, so two matches on one line count once.
        /// </summary>
        protected int ShownCount(string text) =>
            Screen.ToString().Split('\n').Count(line => line.Contains(text));
    }
}
