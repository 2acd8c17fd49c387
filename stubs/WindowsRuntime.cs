// Zastępstwo (stub) typów System.Runtime.InteropServices.WindowsRuntime z Windows 8, których .NET 10 nie ma:
// wywołuje je kod wygenerowany z XAML (DateTimePicker.xaml.g.cs), aby podpiąć zdarzenia.
using System;

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public struct EventRegistrationToken
    {
        internal int Wartosc;
    }

    public static class WindowsRuntimeMarshal
    {
        public static void AddEventHandler<T>(Func<T, EventRegistrationToken> addMethod, Action<EventRegistrationToken> removeMethod, T handler)
        {
            addMethod(handler);
        }
    }
}
