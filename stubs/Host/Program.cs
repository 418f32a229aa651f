// Stand-in for the phone: starts the app, shows where the shell is, then sleeps the app as a phone does before it is closed.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Host
{
    static class Program
    {
        static async Task Main()
        {
            var app = Phone.Load();
            var shell = (Shell)app.MainPage;
            Console.WriteLine($"Shell at {shell.CurrentState.Location}, showing {shell.CurrentPage?.GetType().Name}");
            await app.SendSleepAsync();
        }
    }
}
