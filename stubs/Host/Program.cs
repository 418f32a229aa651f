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
