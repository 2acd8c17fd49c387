/*
 * Tests Roaming, which stores values in roaming app data. A second, fresh Roaming instance reads
 * back what the first one saved, so the values live outside the object. An unknown name shows a
 * message and yields null instead of throwing.
 */
using System.Threading.Tasks;
using Xunit;

namespace MojeSpotkania.Tests
{
    public class RoamingTesty
    {
        Roaming roaming = new Roaming();

        [Fact]
        public void Ostatnio_czytany_obiekt_jest_null_przed_zapisem_a_potem_zapisany()
        {
            Assert.Null(roaming.ZaładujOstatnioCzytanyObiektKanaluRSS());

            roaming.ZapiszOstatnioCzytanyObiektKanaluRSS("Przegląd projektu");

            Assert.Equal("Przegląd projektu", new Roaming().ZaładujOstatnioCzytanyObiektKanaluRSS());
        }

        [Fact]
        public async Task Dowolny_obiekt_wraca_po_nazwie()
        {
            roaming.DodajDowolnyObiektDoRoamingu("liczbaSpotkan", 5);

            Assert.Equal(5, await new Roaming().ZaładujDowolnyObiektZRoamingu("liczbaSpotkan"));
        }

        [Fact]
        public void Nieznana_nazwa_pokazuje_komunikat_i_daje_null()
        {
            roaming.DodajDowolnyObiektDoRoamingu("liczbaSpotkan", 5);
            object wynik = "";

            // Result blocks inside Pokaz so the message printed during loading is captured. wynik
            // starts as "", so the Null check proves the assignment ran.
            string ekran = Ekran.Pokaz(() => wynik = roaming.ZaładujDowolnyObiektZRoamingu("nieznana").Result);

            Assert.Null(wynik);
            Assert.Equal("Komunikat: Żądany obiekt lub dana nie istnieje\n", ekran);
        }
    }
}
