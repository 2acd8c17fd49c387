/*
 * Tests the static OperacjeBazy data layer for meetings (Spotkanie) and their agenda items
 * (PunktAgendy): adding, listing, fetching by ID, searching, editing and deleting. The database is
 * shared and keeps rows from other tests, so test parallelization is disabled. Each test creates
 * its own meetings with GUID-based names and asserts only on the IDs it created, never on total
 * counts. Writes are called synchronously and reads are awaited. Every write test then reads the
 * row back, so the check covers what was stored rather than the object in memory.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace MojeSpotkania.Tests
{
    public class OperacjeBazyTesty
    {
        // baza jest wspólna: spotkania rozróżniamy po unikalnych nazwach
        static Spotkanie NoweSpotkanie(string nazwa = null, string notatka = "notatka")
        {
            // Every stored field gets a distinct value, so the round-trip test can tell if any
            // column is dropped or swapped.
            Spotkanie spotkanie = new Spotkanie
            {
                Nazwa = nazwa ?? "Spotkanie " + Guid.NewGuid(), Notatka = notatka, Adres = "ul. Długa 1", Poczatek = new DateTime(2027, 3, 4, 10, 30, 0),
                Koniec = new DateTime(2027, 3, 4, 12, 0, 0), Agenda = "budżet", Zdjecie = "sala.jpg", SkydriveIDKalendarza = "event.7", SkydriveIDZdjecia = "file.8"
            };
            // The tests rely on DodajSpotkanie writing the new ID back into the object they passed
            // in.
            OperacjeBazy.DodajSpotkanie(spotkanie);
            return spotkanie;
        }

        [Fact]
        public async Task DodajSpotkanie_nadaje_ID_a_lista_zwraca_je_ze_wszystkimi_polami()
        {
            Spotkanie dodane = NoweSpotkanie();

            Assert.True(dodane.ID > 0);
            // The list can hold rows from other tests, so the meeting is picked by ID, and
            // Assert.Single also fails on duplicates.
            Spotkanie z_listy = Assert.Single(await OperacjeBazy.PobierzListeSpotkan(), s => s.ID == dodane.ID);
            Assert.Equal(new object[] { dodane.Nazwa, "notatka", "ul. Długa 1", dodane.Poczatek, dodane.Koniec, "budżet", "sala.jpg", "event.7", "file.8" },
                new object[] { z_listy.Nazwa, z_listy.Notatka, z_listy.Adres, z_listy.Poczatek, z_listy.Koniec, z_listy.Agenda, z_listy.Zdjecie, z_listy.SkydriveIDKalendarza, z_listy.SkydriveIDZdjecia });
        }

        [Fact]
        public async Task OstatnieID_to_najwieksze_ID()
        {
            NoweSpotkanie();
            Spotkanie ostatnie = NoweSpotkanie();

            // This only holds because IDs grow with each insert and no other test inserts at the
            // same time.
            Assert.Equal(ostatnie.ID, await OperacjeBazy.OstatnieID());
        }

        [Fact]
        public async Task PobierzSpotkanie_zwraca_to_spotkanie()
        {
            Spotkanie dodane = NoweSpotkanie();
            NoweSpotkanie();

            Assert.Equal(dodane.Nazwa, (await OperacjeBazy.PobierzSpotkanie(dodane.ID)).Nazwa);
        }

        [Fact]
        public async Task ZnajdzSpotkanie_szuka_w_nazwie_i_notatce()
        {
            // The "N" format gives 32 hex digits with no hyphens, a word that appears in no other
            // row.
            string slowo = Guid.NewGuid().ToString("N");
            Spotkanie wNotatce = NoweSpotkanie(notatka: "omówić " + slowo + " z klientem");
            Spotkanie wNazwie = NoweSpotkanie(nazwa: "Przegląd " + slowo);
            // This third meeting has the default note and a GUID name, so it must not match.
            NoweSpotkanie();

            // Sorting by ID makes the check independent of result order. wNotatce was inserted
            // first, so its ID comes first.
            Assert.Equal(new[] { wNotatce.ID, wNazwie.ID }, (await OperacjeBazy.ZnajdzSpotkanie(slowo)).Select(s => s.ID).OrderBy(id => id));
        }

        [Fact]
        public async Task EdytujSpotkanie_zmienia_zapisane_spotkanie()
        {
            Spotkanie spotkanie = NoweSpotkanie();
            spotkanie.Adres = "ul. Morska 7";
            spotkanie.Koniec = new DateTime(2027, 3, 4, 13, 15, 0);

            OperacjeBazy.EdytujSpotkanie(spotkanie);

            Spotkanie zapisane = await OperacjeBazy.PobierzSpotkanie(spotkanie.ID);
            Assert.Equal("ul. Morska 7", zapisane.Adres);
            Assert.Equal(spotkanie.Koniec, zapisane.Koniec);
        }

        [Fact]
        public async Task UsunSpotkanie_usuwa_je_z_bazy()
        {
            Spotkanie spotkanie = NoweSpotkanie();

            OperacjeBazy.UsunSpotkanie(spotkanie.ID);

            Assert.DoesNotContain(await OperacjeBazy.PobierzListeSpotkan(), s => s.ID == spotkanie.ID);
        }

        [Fact]
        public async Task Punkty_agendy_dodaje_pobiera_dla_spotkania_edytuje_i_usuwa()
        {
            Spotkanie spotkanie = NoweSpotkanie();
            Spotkanie inne = NoweSpotkanie();
            PunktAgendy budzet = new PunktAgendy { IDSpotkania = spotkanie.ID, Nazwa = "budżet" };
            PunktAgendy terminy = new PunktAgendy { IDSpotkania = spotkanie.ID, Nazwa = "terminy" };
            OperacjeBazy.DodajPunktAgendy(budzet);
            OperacjeBazy.DodajPunktAgendy(terminy);
            // This item belongs to another meeting and checks that PobierzPunktyAgendy filters by
            // IDSpotkania.
            OperacjeBazy.DodajPunktAgendy(new PunktAgendy { IDSpotkania = inne.ID, Nazwa = "umowa" });

            // The expected order is insertion order.
            Assert.Equal(new[] { "budżet", "terminy" }, (await OperacjeBazy.PobierzPunktyAgendy(spotkanie.ID)).Select(p => p.Nazwa));

            budzet.Wykonane = true;
            OperacjeBazy.EdytujPunktAgendy(budzet);
            // DodajPunktAgendy must also have set terminy.ID, otherwise this would remove nothing.
            OperacjeBazy.UsunPunktAgendy(terminy.ID);

            PunktAgendy zostal = Assert.Single(await OperacjeBazy.PobierzPunktyAgendy(spotkanie.ID));
            Assert.Equal(budzet.ID, zostal.ID);
            // Wykonane is read back, so the edit must have been saved.
            Assert.True(zostal.Wykonane);
        }
    }
}
