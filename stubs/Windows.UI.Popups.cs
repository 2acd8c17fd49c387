// Zastępstwo (stub) Windows.UI.Popups z Windows 8: okno komunikatu to wiersz na standardowym wyjściu.
using System;
using System.Threading.Tasks;

namespace Windows.UI.Popups
{
    public enum Placement { Above }

    public sealed class MessageDialog
    {
        private readonly string tresc;

        public MessageDialog(string content)
        {
            tresc = content;
        }

        public Task ShowAsync()
        {
            Console.WriteLine("Komunikat: " + tresc);
            return Task.CompletedTask;
        }
    }
}
