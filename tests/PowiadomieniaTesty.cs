/*
 * Tests Powiadomienia, which builds XML for tile pages, scheduled tile pages, secondary tiles,
 * toasts and badges and hands it to the notification managers. Those managers print each update to
 * standard output, so every test captures it with Ekran.Pokaz and compares the printed text. Some
 * tests also query the scheduled lists of TileUpdateManager and ToastNotificationManager. Times
 * are printed as yyyy-MM-dd HH:mm:ss. PokazWStrefie repeats cases in the Europe/Warsaw zone to
 * show that a DateTime with no kind is taken as the user's local time and is not shifted. An edit
 * always shows as removing the old schedule and then adding a new one.
 */
using System;
using NotificationsExtensions.BadgeContent;
using Windows.UI.Notifications;
using Windows.UI.Xaml.Controls;
using Xunit;

namespace MojeSpotkania.Tests
{
    public class PowiadomieniaTesty
    {
        Powiadomienia powiadomienia = new Powiadomienia();
        /// <summary>
        /// Both times are Local and fall in 2030, so they print exactly as written and lie in the
        /// future, which forces scheduling instead of immediate display.
        /// </summary>
        static readonly DateTime Start = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Local);
        static readonly DateTime Wygasa = new DateTime(2030, 5, 6, 7, 8, 9, DateTimeKind.Local);

        [Fact]
        public void Strona_kafelka_aplikacji_ma_oba_szablony_z_tytulem_trescia_i_logo_pod_tagiem()
        {
            string ekran = Ekran.Pokaz(() => powiadomienia.DodajStroneKafelkaAplikacji("Przegląd", "jutro o 10", "spotkanie1"));

            // The exact output shows two templates, wide and square, each with the logo as image
            // 1, the title as text 1 and the content as text 2. It also shows the tag as the page
            // name and one page in rotation.
            Assert.Equal("Kafelek aplikacji: strona \"spotkanie1\", stron na zmianę: 1: <tile><visual>"
                + "<binding template=\"TileWideSmallImageAndText05\" branding=\"name\"><image id=\"1\" src=\"Assets/SplashScreen.scale-100.png\" /><text id=\"1\">Przegląd</text><text id=\"2\">jutro o 10</text></binding>"
                + "<binding template=\"TileSquarePeekImageAndText02\" branding=\"none\"><image id=\"1\" src=\"Assets/SplashScreen.scale-100.png\" /><text id=\"1\">Przegląd</text><text id=\"2\">jutro o 10</text></binding>"
                + "</visual></tile>\n", ekran);
        }

        [Fact]
        public void Strona_kafelka_z_kolejka_i_przyszla_data_wygasniecia()
        {
            Ekran.Pokaz(() => powiadomienia.DodajStroneKafelkaAplikacji("Przegląd", "jutro", "spotkanie1"));

            // With queueing turned on and an expiry given, the output carries the expiry and a
            // count of two pages.
            Assert.Contains("strona \"spotkanie2\", wygasa 2030-05-06 07:08:09, stron na zmianę: 2:",
                Ekran.Pokaz(() => powiadomienia.DodajStroneKafelkaAplikacji("Klient", "pojutrze", "spotkanie2", Wygasa, true)));
            // The expiry is a day in the past, and the expected line below has no expiry part, so
            // a past expiry is not printed.
            string ekran = Ekran.Pokaz(() => powiadomienia.EdytujStroneKafelkaAplikacji("Przegląd", "za tydzień", "spotkanie1", DateTime.Now.AddDays(-1)));
            Assert.Contains("strona \"spotkanie1\", stron na zmianę: 2:", ekran);
            Assert.Contains("<text id=\"2\">za tydzień</text>", ekran);
            // The same wall-clock values with no kind, run in Warsaw, still print as 07:08:09, so
            // no time-zone shift is applied.
            Assert.Contains("wygasa 2030-05-06 07:08:09,", Ekran.PokazWStrefie("Europe/Warsaw",
                () => powiadomienia.DodajStroneKafelkaAplikacji("Klient", "pojutrze", "spotkanie2", new DateTime(2030, 5, 6, 7, 8, 9), true)));
        }

        [Fact]
        public void Usuniecie_strony_pokazuje_konczaca_strone_a_usuniecie_wszystkich_czysci_kafelek()
        {
            string ekran = Ekran.Pokaz(() => powiadomienia.UsunStroneKafelkaAplikacji("spotkanie1"));

            // Only the date of the closing page's expiry is checked, so the test does not depend
            // on the exact time it runs.
            Assert.Contains("strona \"spotkanie1\", wygasa " + DateTime.Now.ToString("yyyy-MM-dd"), ekran);
            Assert.Contains("<text id=\"1\">ClosingTile...</text>", ekran);
            // Equality on the whole output means clearing prints exactly one line.
            Assert.Equal("Kafelek aplikacji: wyczyszczony\n", Ekran.Pokaz(() => powiadomienia.UsunWszystkieStronyKafelkaAplikacji()));
        }

        [Fact]
        public void Zaplanowana_strona_kafelka_jest_dodawana_edytowana_i_usuwana()
        {
            string ekran = Ekran.Pokaz(() => powiadomienia.DodajPlanowanaStroneKafelkaAplikacji("Przegląd", "stara treść", "plan1", true, Start, Wygasa));
            Assert.Contains("zaplanowano \"plan1\" na 2030-01-02 03:04:05, wygasa 2030-05-06 07:08:09: <tile>", ekran);

            // Moving the start by one hour shows up as removal at 03:04:05 and rescheduling at
            // 04:04:05.
            ekran = Ekran.Pokaz(() => powiadomienia.EdytujZaplanowaStroneKafelka("Przegląd", "nowa treść", "plan1", true, Start.AddHours(1), Wygasa));
            Assert.Contains("usunięto z planu \"plan1\" na 2030-01-02 03:04:05", ekran);
            Assert.Contains("zaplanowano \"plan1\" na 2030-01-02 04:04:05", ekran);
            Assert.Contains("nowa treść", ekran);

            Assert.Contains("usunięto z planu \"plan1\" na 2030-01-02 04:04:05", Ekran.Pokaz(() => powiadomienia.UsunZaplanowanaStroneKafelka("plan1")));
            // Removal is checked in the updater's scheduled list, not only in the printed text.
            Assert.DoesNotContain(TileUpdateManager.CreateTileUpdaterForApplication().GetScheduledTileNotifications(), z => z.Id == "plan1");

            // data wpisana w DateTimePicker nie ma strefy: to czas lokalny użytkownika
            ekran = Ekran.PokazWStrefie("Europe/Warsaw", () => powiadomienia.DodajPlanowanaStroneKafelkaAplikacji("Przegląd", "treść", "plan2", true,
                new DateTime(2030, 1, 2, 3, 4, 5), new DateTime(2030, 5, 6, 7, 8, 9)));
            // A wall-clock time typed in Warsaw is scheduled unchanged.
            Assert.Contains("zaplanowano \"plan2\" na 2030-01-02 03:04:05, wygasa 2030-05-06 07:08:09:", ekran);
        }

        [Fact]
        public void Kafelek_pomocniczy_jest_przypinany_edytowany_i_odpinany()
        {
            Button stukniety = new Button();

            // The numeric meeting ID 5 becomes the pin arguments, and the first page goes out
            // under the tile's own ID.
            string ekran = Ekran.Pokaz(() => powiadomienia.DodajKafelekPomocniczy("Przegląd", "jutro", "spotkanie5", 5, stukniety));
            Assert.Contains("przypięto kafelek \"spotkanie5\" (Przegląd, argumenty: 5)", ekran);
            Assert.Contains("Kafelek pomocniczy \"spotkanie5\": strona \"spotkanie5\"", ekran);

            ekran = Ekran.Pokaz(() => powiadomienia.EdytujPomocniczyKafelek("Przegląd", "pojutrze", "spotkanie5"));
            Assert.Contains("Kafelek pomocniczy \"spotkanie5\": strona \"spotkanie5\"", ekran);
            Assert.Contains("<text id=\"2\">pojutrze</text>", ekran);

            // Unpinning prints exactly one line and sends no page.
            Assert.Equal("Ekran startowy: odpięto kafelek \"spotkanie5\"\n", Ekran.Pokaz(() => powiadomienia.UsunPomocniczyKafelek("spotkanie5", stukniety)));
        }

        [Fact]
        public void Powiadomienie_na_przyszlosc_jest_planowane_edytowane_i_usuwane()
        {
            string ekran = Ekran.Pokaz(() => powiadomienia.DodajWyskakujacePowiadomienie(7, "Przegląd", "ul. Długa 1", Start));
            // A future time gives a scheduled long toast whose launch argument is the ID as text,
            // with two text lines and a looping alarm sound.
            Assert.Equal("Powiadomienie: zaplanowano \"7\" na 2030-01-02 03:04:05: <toast duration=\"long\" launch=\"7\"><visual><binding template=\"ToastText02\">"
                + "<text id=\"1\">Przegląd</text><text id=\"2\">ul. Długa 1</text></binding></visual>"
                + "<audio src=\"ms-winsoundevent:Notification.Looping.Alarm2\" loop=\"true\" /></toast>\n", ekran);

            ekran = Ekran.Pokaz(() => powiadomienia.EditToast(7, "Przegląd", "ul. Morska 7", Start.AddHours(1)));
            Assert.Contains("usunięto z planu \"7\" na 2030-01-02 03:04:05", ekran);
            Assert.Contains("zaplanowano \"7\" na 2030-01-02 04:04:05", ekran);
            Assert.Contains("ul. Morska 7", ekran);

            Assert.Equal("Powiadomienie: usunięto z planu \"7\" na 2030-01-02 04:04:05\n", Ekran.Pokaz(() => powiadomienia.UsunWyskakujacePowiadomienie(7)));
        }

        [Fact]
        public void Powiadomienie_z_przeszla_data_jest_pokazywane_od_razu()
        {
            // A time one minute ago makes the toast show at once: the output starts with the toast
            // XML and has no "zaplanowano".
            string ekran = Ekran.Pokaz(() => powiadomienia.DodajWyskakujacePowiadomienie(8, "Przegląd", "teraz", DateTime.Now.AddMinutes(-1)));

            Assert.StartsWith("Powiadomienie: <toast duration=\"long\" launch=\"8\">", ekran);
            Assert.DoesNotContain(ToastNotificationManager.CreateToastNotifier().GetScheduledToastNotifications(), z => z.Id == "8");
        }

        [Fact]
        public void Usuniecie_wszystkich_zaplanowanych_powiadomien()
        {
            Ekran.Pokaz(() =>
            {
                powiadomienia.DodajWyskakujacePowiadomienie(9, "Przegląd", "jutro", Start);
                powiadomienia.DodajWyskakujacePowiadomienie(10, "Klient", "pojutrze", Start);
                powiadomienia.UsunWszystkieZaplanowaneWyskakujacePowiadomienia();
            });

            // Assert.Empty checks the whole list the notifier returns, not only IDs 9 and 10.
            Assert.Empty(ToastNotificationManager.CreateToastNotifier().GetScheduledToastNotifications());
        }

        [Fact]
        public void Wskaznik_z_numerem_i_z_glifem()
        {
            // The number badge prints the number as its value, and the Alert glyph prints as
            // "alert".
            Assert.Equal("Wskaźnik: <badge value=\"3\" />\n", Ekran.Pokaz(() => powiadomienia.DodajWskaznikZNumerem(3)));
            Assert.Equal("Wskaźnik: <badge value=\"alert\" />\n", Ekran.Pokaz(() => powiadomienia.DodajWskaznikZGlifem(GlyphValue.Alert)));
        }
    }
}
