// Stand-in for Acr.UserDialogs, which no registry here serves: only the members the app calls.
// A phone shows these as dialogs; here they use this machine's console.
using System;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
    }

    public class UserDialogs
    {
        public static UserDialogs Instance { get; } = new UserDialogs();

        public void Toast(string message)
        {
            Console.WriteLine($"[toast] {message}");
        }

        /// <summary>Prints the dialog and reads the answer: 1 is OK; anything else, or the end of input, is Cancel.</summary>
        public Task<bool> ConfirmAsync(ConfirmConfig config)
        {
            Console.WriteLine($"[{config.Title}] {config.Message}");
            Console.Write($"  1) {config.OkText}  2) {config.CancelText}: ");
            return Task.FromResult(Console.ReadLine()?.Trim() == "1");
        }
    }
}
