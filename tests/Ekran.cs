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
                Console.SetOut(poprzednie);
            }
            return ekran.ToString();
        }
    }
}
