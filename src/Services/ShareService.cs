/*
 * Sends the store link with the title "Girls Handbags" to the Xamarin.Essentials share sheet and
 * returns its task.
 */
using System.Threading.Tasks;
using com.cydavia.handbags_designs.Helpers;
using Xamarin.Essentials;

namespace com.cydavia.handbags_designs.Services
{
    public class ShareService : IShare
    {
        public Task ShareApp()
        {
            return Share.RequestAsync(new ShareTextRequest { Title = "Girls Handbags", Uri = AppConstants.AppStoreUrl });
        }
    }
}
