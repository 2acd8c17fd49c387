/*
 * Tests SkyDrive against LiveConnectClient, whose static Obiekty dictionary keeps each uploaded
 * file or created event under its returned ID. This lets tests inspect exactly what was sent.
 * Event times are checked both in the default zone and in Europe/Warsaw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Live;
using Windows.Storage;
using Xunit;

namespace MojeSpotkania.Tests
{
    public class SkyDriveTesty
    {
        SkyDrive skyDrive = new SkyDrive(new LiveConnectClient());

        Task<string> DodajWydarzenie()
        {
            // The start and end times have no kind, so they are the user's local time.
            return skyDrive.DodajWydarzenieDoKalendarza("Przegląd", "budżet", new DateTime(2030, 1, 2, 10, 0, 0), new DateTime(2030, 1, 2, 11, 30, 0), "ul. Długa 1");
        }

        [Fact]
        public async Task WyslijZdjecie_wysyla_plik_i_zwraca_jego_id()
        {
            string plik = Path.GetTempFileName();
            File.WriteAllBytes(plik, new byte[] { 1, 2, 3 });

            string id = await skyDrive.WyslijZdjecie(await StorageFile.GetFileFromPathAsync(plik), "sala.jpg");

            Assert.NotEqual("-1", id);
            // The stored bytes must equal the file's contents.
            Assert.Equal(new byte[] { 1, 2, 3 }, LiveConnectClient.Obiekty[id]);
        }

        [Fact]
        public async Task DodajWydarzenieDoKalendarza_zapisuje_pola_i_zwraca_id()
        {
            IDictionary<string, object> pola = (IDictionary<string, object>)LiveConnectClient.Obiekty[await DodajWydarzenie()];

            // In the default zone the times are sent unchanged with a +0000 offset.
            Assert.Equal(new object[] { "Przegląd", "budżet", "2030-01-02 10:00:00+0000", "2030-01-02 11:30:00+0000", "ul. Długa 1" },
                new[] { pola["name"], pola["description"], pola["start_time"], pola["end_time"], pola["location"] });

            string id = null;
            Ekran.PokazWStrefie("Europe/Warsaw", () => id = DodajWydarzenie().Result);
            pola = (IDictionary<string, object>)LiveConnectClient.Obiekty[id];
            // In Warsaw, UTC+1 in January, local 10:00 becomes 09:00+0000 and 11:30 becomes
            // 10:30+0000, so times are converted to UTC before sending.
            Assert.Equal(new object[] { "2030-01-02 09:00:00+0000", "2030-01-02 10:30:00+0000" }, new[] { pola["start_time"], pola["end_time"] });
        }

        [Fact]
        public async Task UsunObiektNaSD_usuwa_a_ponowne_i_puste_id_pokazuja_blad()
        {
            string id = await DodajWydarzenie();

            // A successful delete prints nothing. Deleting the same ID again gives a Live
            // connection error, and an empty ID gives a file-deletion error.
            Assert.Equal("", Ekran.Pokaz(() => skyDrive.UsunObiektNaSD(id)));
            Assert.False(LiveConnectClient.Obiekty.ContainsKey(id));
            Assert.StartsWith("Komunikat: Wystąpił błąd podczas połączenia z usługą Live: ", Ekran.Pokaz(() => skyDrive.UsunObiektNaSD(id)));
            Assert.StartsWith("Komunikat: Wystąpił błąd podczas usuwania pliku: ", Ekran.Pokaz(() => skyDrive.UsunObiektNaSD("")));
        }
    }
}
