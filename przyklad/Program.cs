// Przykład: robi to, co zrobiłyby brakujące strony aplikacji MojeSpotkania, jeden wiersz na wynik.
// Użycie: dotnet run --project przyklad [-- ścieżka/do/zdjęcia]
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Live;
using MojeSpotkania;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

class Program
{
    /// <summary>
    /// Joins every field into one line; string concatenation turns a null field, such as an unset
    /// SkyDrive id, into nothing between its separators.
    /// </summary>
    static string Opis(Spotkanie s)
    {
        return s.ID + ": " + s.Nazwa + " | " + s.Notatka + " | " + s.Adres + " | " + s.Poczatek + " - " + s.Koniec
            + " | agenda: " + s.Agenda + " | zdjęcie: " + s.Zdjecie + " | SkyDrive: " + s.SkydriveIDKalendarza + ", " + s.SkydriveIDZdjecia;
    }

    static async Task Main(string[] args)
    {
        // każde uruchomienie zaczyna od pustej bazy
        File.Delete(Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db"));
        Powiadomienia powiadomienia = new Powiadomienia();
        SkyDrive skyDrive = new SkyDrive(new LiveConnectClient());
        Roaming roaming = new Roaming();

        // początek pierwszego spotkania użytkownik wpisuje na klawiaturze kontrolki DateTimePicker
        DateTimePicker wybor = new DateTimePicker();
        ((UIElement)wybor.FindName("txtSelectedDate")).Tap();
        // Taps one digit button per character: the eight digits of tomorrow's day, month and year
        // followed by 1, 0, 3, 0, which makes twelve taps in all. First throws if dtPanel has no
        // button whose Content is that digit as a string.
        foreach (char cyfra in DateTime.Now.AddDays(1).ToString("ddMMyyyy") + "1030")
            ((StackPanel)wybor.FindName("dtPanel")).Children.OfType<Button>().First(b => (string)b.Content == cyfra.ToString()).Tap();
        Console.WriteLine("DateTimePicker: " + ((TextBlock)wybor.FindName("txtSelectedDate")).Text + " -> SelectedDate " + wybor.SelectedDate);
        // Value throws InvalidOperationException if the taps left SelectedDate empty, so both
        // meetings below depend on a complete entry.
        DateTime poczatek = wybor.SelectedDate.Value;

        // Both meetings are derived from the picked start: the first lasts one hour, and the
        // second begins a day later and lasts two hours.
        Spotkanie[] spotkania =
        {
            new Spotkanie { Nazwa = "Przegląd projektu", Notatka = "omówienie budżetu", Adres = "ul. Długa 1, Gdańsk", Poczatek = poczatek,
                Koniec = poczatek.AddHours(1), Agenda = "budżet, terminy", Zdjecie = "sala.jpg" },
            new Spotkanie { Nazwa = "Spotkanie z klientem", Notatka = "podpisanie umowy", Adres = "ul. Polna 5, Sopot", Poczatek = poczatek.AddDays(1),
                Koniec = poczatek.AddDays(1).AddHours(2), Agenda = "umowa", Zdjecie = "biuro.jpg" },
        };
        foreach (Spotkanie s in spotkania)
        {
            // Every later step in this loop reads s.ID, so the meeting is added before anything
            // else.
            OperacjeBazy.DodajSpotkanie(s);
            Console.WriteLine("Dodano spotkanie " + Opis(s));
            // Each meeting gets two agenda items: its Agenda text and a fixed "pytania" item. The
            // edit and delete steps near the end work on these items.
            OperacjeBazy.DodajPunktAgendy(new PunktAgendy { IDSpotkania = s.ID, Nazwa = s.Agenda });
            OperacjeBazy.DodajPunktAgendy(new PunktAgendy { IDSpotkania = s.ID, Nazwa = "pytania" });

            // The toast is scheduled 15 minutes before the start and keyed by the meeting id,
            // which is the same id the removal near the end passes.
            powiadomienia.DodajWyskakujacePowiadomienie(s.ID, s.Nazwa, s.Adres, s.Poczatek.AddMinutes(-15));
            powiadomienia.DodajStroneKafelkaAplikacji(s.Nazwa, s.Poczatek + ", " + s.Adres, "spotkanie" + s.ID, s.Koniec, true);
            // The tile id "spotkanie" plus the meeting id is rebuilt in the same form when the
            // meeting is deleted, and the two strings have to match for that tile to be found.
            powiadomienia.DodajKafelekPomocniczy(s.Nazwa, s.Poczatek + ", " + s.Adres, "spotkanie" + s.ID, s.ID, wybor);
            // Both SkyDrive ids are set before EdytujSpotkanie, so that edit carries them. The
            // photo is uploaded only when a path argument was given; otherwise its id is left as
            // it was.
            s.SkydriveIDKalendarza = await skyDrive.DodajWydarzenieDoKalendarza(s.Nazwa, s.Notatka, s.Poczatek, s.Koniec, s.Adres);
            if (args.Length > 0)
                s.SkydriveIDZdjecia = await skyDrive.WyslijZdjecie(await StorageFile.GetFileFromPathAsync(args[0]), s.Zdjecie);
            OperacjeBazy.EdytujSpotkanie(s);
            Console.WriteLine("SkyDrive spotkania " + s.ID + ": wydarzenie " + s.SkydriveIDKalendarza + ", zdjęcie " + s.SkydriveIDZdjecia);
        }
        // The badge number is however many meetings the database lists at this point.
        powiadomienia.DodajWskaznikZNumerem((await OperacjeBazy.PobierzListeSpotkan()).Count);
        // The first meeting's name is written to roaming settings, and the next line prints what
        // is read back.
        roaming.ZapiszOstatnioCzytanyObiektKanaluRSS(spotkania[0].Nazwa);
        Console.WriteLine("Ostatnio czytane (roaming): " + roaming.ZaładujOstatnioCzytanyObiektKanaluRSS());

        foreach (Spotkanie s in await OperacjeBazy.PobierzListeSpotkan())
            Console.WriteLine("Na liście: " + Opis(s));
        // Of the two meetings, "umowy" occurs only in the second one's note.
        foreach (Spotkanie s in await OperacjeBazy.ZnajdzSpotkanie("umowy"))
            Console.WriteLine("Znaleziono \"umowy\": " + s.ID + ": " + s.Nazwa);

        // Only the address changes. Reading the row back by id shows what the edit stored.
        spotkania[1].Adres = "ul. Morska 7, Gdynia";
        OperacjeBazy.EdytujSpotkanie(spotkania[1]);
        Console.WriteLine("Po edycji: " + Opis(await OperacjeBazy.PobierzSpotkanie(spotkania[1].ID)));

        // First throws if this meeting has no agenda items; two were added for it in the loop
        // above.
        PunktAgendy punkt = (await OperacjeBazy.PobierzPunktyAgendy(spotkania[0].ID)).First();
        punkt.Wykonane = true;
        OperacjeBazy.EdytujPunktAgendy(punkt);
        foreach (PunktAgendy p in await OperacjeBazy.PobierzPunktyAgendy(spotkania[0].ID))
            Console.WriteLine("Agenda spotkania " + p.IDSpotkania + ": " + p.ID + " " + p.Nazwa + (p.Wykonane ? " (wykonane)" : ""));

        // Deletes the item that was just marked done, and the count printed next covers what is
        // left.
        OperacjeBazy.UsunPunktAgendy(punkt.ID);
        Console.WriteLine("Usunięto punkt agendy " + punkt.ID + ", zostało: " + (await OperacjeBazy.PobierzPunktyAgendy(spotkania[0].ID)).Count);

        Spotkanie usuwane = spotkania[1];
        // Removes the row, its scheduled toast, its secondary tile and its SkyDrive objects, all
        // by the ids kept in spotkania[1] during the loop.
        OperacjeBazy.UsunSpotkanie(usuwane.ID);
        powiadomienia.UsunWyskakujacePowiadomienie(usuwane.ID);
        powiadomienia.UsunPomocniczyKafelek("spotkanie" + usuwane.ID, wybor);
        skyDrive.UsunObiektNaSD(usuwane.SkydriveIDKalendarza);
        // The photo id is set only when a path argument was given, and a null id is never passed
        // to the delete.
        if (usuwane.SkydriveIDZdjecia != null)
            skyDrive.UsunObiektNaSD(usuwane.SkydriveIDZdjecia);
        Console.WriteLine("Usunięto spotkanie " + usuwane.ID + " i jego obiekty na SkyDrive (" + usuwane.SkydriveIDKalendarza + " " + usuwane.SkydriveIDZdjecia
            + "), zostało spotkań: " + (await OperacjeBazy.PobierzListeSpotkan()).Count);
        Console.WriteLine("OstatnieID: " + await OperacjeBazy.OstatnieID());
    }
}
