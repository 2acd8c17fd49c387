using System;
using System.IO;
using Xunit;

// testy dzielą bazę i standardowe wyjście, więc nie biegną równolegle
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MojeSpotkania.Tests
{
    static class Ekran
    {
        // to, co w czasie akcji Windows pokazałby użytkownikowi (zastępstwa piszą to na standardowe wyjście)
        public static string Pokaz(Action akcja)
        {
            TextWriter poprzednie = Console.Out;
            StringWriter ekran = new StringWriter();
            Console.SetOut(ekran);
            try
            {
                akcja();
            }
            finally
            {
                // Restored in finally so that an action that throws does not leave later tests
                // writing into this writer.
                Console.SetOut(poprzednie);
            }
            return ekran.ToString();
        }

        // to samo, gdy użytkownik mieszka w strefie czasowej innej niż UTC (np. "Europe/Warsaw")
        public static string PokazWStrefie(string strefa, Action akcja)
        {
            string poprzednia = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", strefa);
            // Without this, TimeZoneInfo.Local keeps the cached zone and ignores the new TZ.
            TimeZoneInfo.ClearCachedData();
            try
            {
                return Pokaz(akcja);
            }
            finally
            {
                // A null value removes TZ again when it was not set before.
                Environment.SetEnvironmentVariable("TZ", poprzednia);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
