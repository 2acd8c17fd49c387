/*
 * Drives the app's live tile, scheduled tile pages, pinned secondary tiles, toast reminders and
 * the badge. It builds template content with the NotificationsExtensions factories and hands it to
 * the WinRT tile, toast and badge managers. Immediate tile pages go through shared fields: the
 * public overloads store title, body, tag, expiry and queue flag, then call
 * UniwersalnaStronaKafelka, which reads them back, so those fields must be set before it runs.
 * Scheduled tiles and toasts are found again by their Id, either the tag or the meeting number as
 * a string; editing removes the matching entry and calls the add method again. Failures while
 * adding or editing scheduled items are caught and shown in a MessageDialog, and because those
 * methods are async void, callers cannot await them or see their errors.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Notifications;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.StartScreen;
using NotificationsExtensions.BadgeContent;
using NotificationsExtensions.TileContent;
using NotificationsExtensions.ToastContent;

namespace MojeSpotkania
{
    /// <summary>
    /// Each instance keeps the settings of its last immediate tile update in its fields, so an
    /// overload that does not set a field reuses the value left by the previous call.
    /// </summary>
    public class Powiadomienia
    {
        private string logoMalegoKafelka = @"Assets/SplashScreen.scale-100.png";
        private string logoSzerokiegoKafelka = @"Assets/SplashScreen.scale-100.png";
        /// <summary>
        /// Tells UniwersalnaStronaKafelka whether DataWygasnieciaKafelka should be applied; the
        /// three-argument overload clears it so an expiry from an earlier call is not reused.
        /// </summary>
        private Boolean DataUstawiona = false;
        /// <summary>
        /// Passed to EnableNotificationQueue before every immediate update; with false the new page
        /// replaces the tile content, with true the tile cycles through the queued pages.
        /// </summary>
        private Boolean KolejkaStronKafelkaAplikacjiWlaczona = false;
        private String TytulKafelka;
        private String TrescKafelka;
        /// <summary>
        /// Within the queue, a later notification with the same tag replaces the page that carries
        /// that tag instead of adding a new one.
        /// </summary>
        private String TagKafelka;
        private DateTime DataWygasnieciaKafelka;
        /// <summary>
        /// Reused by the toast methods; the tile methods create their own local dialogs.
        /// </summary>
        private MessageDialog komunikat;


        /// <summary>
        /// Builds one notification that serves both tile sizes: the wide template carries the
        /// square one through SquareContent, and both get their text from the fields set by the
        /// calling overload.
        /// </summary>
        public void UniwersalnaStronaKafelka()
        {
            ITileSquarePeekImageAndText02 square = TileContentFactory.CreateTileSquarePeekImageAndText02();
            square.TextHeading.Text = TytulKafelka;
            square.TextBodyWrap.Text = TrescKafelka;
            square.Image.Src = logoMalegoKafelka;
            square.Branding = TileBranding.None;

            ITileWideSmallImageAndText05 wide = TileContentFactory.CreateTileWideSmallImageAndText05();
            wide.TextHeading.Text = TytulKafelka;
            wide.TextBodyWrap.Text = TrescKafelka;
            wide.Image.Src = logoSzerokiegoKafelka;
            wide.SquareContent = square;
            // Only the wide size shows the app name; the square page has no branding so the peek
            // text keeps its space.
            wide.Branding = TileBranding.Name;

            TileNotification kafelek = wide.CreateNotification();
            // The tag lets a later call with the same tag replace this page in the queue, which is
            // what the edit and remove methods rely on.
            kafelek.Tag = TagKafelka;

            // The expiry is applied only when an overload marked it as set and it still lies in
            // the future; for example an expiry one second ahead, as used by
            // UsunStroneKafelkaAplikacji, passes, while the default DateTime value never does.
            if (DataUstawiona == true && DataWygasnieciaKafelka > DateTime.Now)
                if(DataWygasnieciaKafelka != new DateTime())
                    kafelek.ExpirationTime = DataWygasnieciaKafelka;

            // The queue setting has to be applied before Update so the new page is either queued
            // or replaces the current content as intended.
            TileUpdateManager.CreateTileUpdaterForApplication().EnableNotificationQueue(KolejkaStronKafelkaAplikacjiWlaczona);
            TileUpdateManager.CreateTileUpdaterForApplication().Update(kafelek);
        }

        /// <summary>
        /// Clears the expiry and turns the queue off, so this page replaces whatever the tile
        /// currently shows and does not expire.
        /// </summary>
        public void DodajStroneKafelkaAplikacji(string tytul, string tresc, string tag)
        {
            TytulKafelka = tytul;
            TrescKafelka = tresc;
            TagKafelka = tag;
            DataUstawiona = false;
            KolejkaStronKafelkaAplikacjiWlaczona = false;
            UniwersalnaStronaKafelka();
        }

        /// <summary>
        /// Sets an expiry but leaves the queue flag as the previous call left it.
        /// </summary>
        public void DodajStroneKafelkaAplikacji(string tytul, string tresc, string tag, DateTime dataWygasniecia)
        {
            TytulKafelka = tytul;
            TrescKafelka = tresc;
            TagKafelka = tag;
            DataWygasnieciaKafelka = dataWygasniecia;
            DataUstawiona = true;
            UniwersalnaStronaKafelka();
        }

        public void DodajStroneKafelkaAplikacji(string tytul, string tresc, string tag, DateTime dataWygasniecia, Boolean kolejkaKafelkowWlaczona)
        {
            TytulKafelka = tytul;
            TrescKafelka = tresc;
            TagKafelka = tag;
            DataWygasnieciaKafelka = dataWygasniecia;
            DataUstawiona = true;
            KolejkaStronKafelkaAplikacjiWlaczona = kolejkaKafelkowWlaczona;
            UniwersalnaStronaKafelka();
        }

        /// <summary>
        /// Editing is the same as adding: a page with the same tag replaces the existing one.
        /// </summary>
        public void EdytujStroneKafelkaAplikacji(string tytul, string tresc, string tag)
        {
            DodajStroneKafelkaAplikacji(tytul, tresc, tag);
        }

        public void EdytujStroneKafelkaAplikacji(string tytul, string tresc, string tag, DateTime dataWygasniecia)
        {
            DodajStroneKafelkaAplikacji(tytul, tresc, tag, dataWygasniecia);
        }

        public void EdytujStroneKafelkaAplikacji(string tytul, string tresc, string tag, DateTime dataWygasniecia, bool kolejkaKafelkowWlaczona)
        {
            DodajStroneKafelkaAplikacji(tytul, tresc, tag, dataWygasniecia, kolejkaKafelkowWlaczona);
        }
        /// <summary>
        /// Removes a page by sending a replacement with the same tag that expires one second later,
        /// so the page disappears from the tile shortly after; the queue flag stays as the previous
        /// call set it.
        /// </summary>
        public void UsunStroneKafelkaAplikacji(String tag)
        {
            DodajStroneKafelkaAplikacji("ClosingTile...", "Tile is saying: 'Bye World'", tag, DateTime.Now.AddSeconds(1));
        }

        /// <summary>
        /// Clears every page the app tile currently shows, whatever its tag.
        /// </summary>
        public void UsunWszystkieStronyKafelkaAplikacji()
        {
            TileUpdateManager.CreateTileUpdaterForApplication().Clear();
        }


        /// <summary>
        /// Builds the same two-size content as UniwersalnaStronaKafelka but from its parameters,
        /// without touching the shared fields, and schedules it to appear at DataUruchomienia
        /// instead of showing it now.
        /// </summary>
        public async void DodajPlanowanaStroneKafelkaAplikacji(string tytul, string tresc, string tag, Boolean kolejkaStronKafelkaWlaczona, DateTime DataUruchomienia, DateTime DataWygasnieciaStronyKafelka )
        {
            string trescKomunikatu = "";

            try
            {
                ITileSquarePeekImageAndText02 kafelek_kwadratowy = TileContentFactory.CreateTileSquarePeekImageAndText02();
                kafelek_kwadratowy.TextHeading.Text = tytul;
                kafelek_kwadratowy.TextBodyWrap.Text = tresc;
                kafelek_kwadratowy.Image.Src = logoMalegoKafelka;
                kafelek_kwadratowy.Branding = TileBranding.None;

                ITileWideSmallImageAndText05 kafelek_prostokatny = TileContentFactory.CreateTileWideSmallImageAndText05();
                kafelek_prostokatny.TextHeading.Text = tytul;
                kafelek_prostokatny.TextBodyWrap.Text = tresc;
                kafelek_prostokatny.Image.Src = logoSzerokiegoKafelka;
                kafelek_prostokatny.SquareContent = kafelek_kwadratowy;
                kafelek_prostokatny.Branding = TileBranding.Name;

                TileNotification kafelek = kafelek_prostokatny.CreateNotification();

                // Only the XML content of the immediate notification is reused; that notification
                // itself is never sent.
                ScheduledTileNotification zaplanowanyKafelek = new ScheduledTileNotification(kafelek.Content, DataUruchomienia);
                // The Id is the key EdytujZaplanowaStroneKafelka and UsunZaplanowanaStronaKafelka
                // search for.
                zaplanowanyKafelek.Id = tag;
                // An expiry that is not in the future is ignored, so the scheduled page then has
                // no expiry.
                if (DataWygasnieciaStronyKafelka > DateTime.Now)
                    zaplanowanyKafelek.ExpirationTime = DataWygasnieciaStronyKafelka;
                TileUpdateManager.CreateTileUpdaterForApplication().EnableNotificationQueue(kolejkaStronKafelkaWlaczona);
                TileUpdateManager.CreateTileUpdaterForApplication().AddToSchedule(zaplanowanyKafelek);
            }
            catch (Exception ex)
            {
                trescKomunikatu = "Wystąpił błąd podczas dodawania planowanej strony kafelka aplikacji: " + ex.Message;
            }

            // A non-empty message means the try block failed; the dialog is awaited outside the
            // catch block.
            if (trescKomunikatu != "")
            {
                MessageDialog komunikat = new MessageDialog(trescKomunikatu);
                await komunikat.ShowAsync();
            }
        }

        /// <summary>
        /// Replaces each scheduled page whose Id equals the tag: the entry is removed and the add
        /// method schedules the new content. If nothing matches, nothing is scheduled; if two
        /// entries match, two new ones are added.
        /// </summary>
        public async void EdytujZaplanowaStroneKafelka(string tytul, string tresc, string tag, Boolean kolejkaStronKafelkaWlaczona, DateTime DataUruchomienia, DateTime DataWygasnieciaStronyKafelka)
        {            
            string trescKomunikatu = "";

            try
            {
                TileUpdater statusKafelka = TileUpdateManager.CreateTileUpdaterForApplication();
                IReadOnlyList<ScheduledTileNotification> zaplanowaneKafelki = statusKafelka.GetScheduledTileNotifications();

                for (int i = 0; i < zaplanowaneKafelki.Count; i++)
                {
                    if (zaplanowaneKafelki[i].Id == tag)
                    {
                        statusKafelka.RemoveFromSchedule(zaplanowaneKafelki[i]);
                        // This nested call is async void with its own error dialog, so its
                        // failures do not reach the catch below, which handles only
                        // ArgumentException.
                        DodajPlanowanaStroneKafelkaAplikacji(tytul, tresc, tag, kolejkaStronKafelkaWlaczona, DataUruchomienia, DataWygasnieciaStronyKafelka);
                    }
                }
            }
            catch (ArgumentException ex)
            {
                trescKomunikatu = "Wystąpił błąd podczas edytowania planowanej strony kafelka aplikacji: " + ex.Message;
            }

            if (trescKomunikatu != "")
            {
                MessageDialog komunikat = new MessageDialog(trescKomunikatu);
                await komunikat.ShowAsync();
            }           
        }

        /// <summary>
        /// Removes every scheduled page with this Id; pages already on the tile stay.
        /// </summary>
        public void UsunZaplanowanaStroneKafelka(String tag)
        {
            TileUpdater statusKafelka = TileUpdateManager.CreateTileUpdaterForApplication();
            IReadOnlyList<ScheduledTileNotification> zaplanowaneKafelki = statusKafelka.GetScheduledTileNotifications();

            for (int i = 0; i < zaplanowaneKafelki.Count; i++)
            {
                if (zaplanowaneKafelki[i].Id == tag)
                {
                    statusKafelka.RemoveFromSchedule(zaplanowaneKafelki[i]);
                }
            }
        }

        // For rectangle and medium logo secondary tiles only
        public async void DodajKafelekPomocniczy(string tytul, string tresc, string tag, int IdSpotkania, Object sender)
        {
            // The tag is the secondary tile's id, the title is both short and display name, and
            // the meeting id becomes the activation argument the app receives when the tile is
            // launched.
            SecondaryTile secondaryTile = new SecondaryTile(tag, tytul, tytul, IdSpotkania.ToString(),
                TileOptions.ShowNameOnLogo | TileOptions.ShowNameOnWideLogo, new Uri("ms-appx:///" + logoMalegoKafelka), new Uri("ms-appx:///" + logoSzerokiegoKafelka));

            // Hint that the start screen go to location of the sender
            bool userResponse = await secondaryTile.RequestCreateForSelectionAsync(PobierzRamyElementu((FrameworkElement)sender), Windows.UI.Popups.Placement.Above);

            // If tile was pinned successfully, trigger notification
            if (userResponse)
            {
                // Runs only after the user confirmed pinning, because an updater for a secondary
                // tile id needs the tile to exist.
                ITileSquarePeekImageAndText02 kafelek_kwadratowy = TileContentFactory.CreateTileSquarePeekImageAndText02();
                kafelek_kwadratowy.TextHeading.Text = tytul;
                kafelek_kwadratowy.TextBodyWrap.Text = tresc;
                kafelek_kwadratowy.Image.Src = logoMalegoKafelka;
                kafelek_kwadratowy.Branding = TileBranding.None;

                ITileWideSmallImageAndText05 kafelek_prostokatny = TileContentFactory.CreateTileWideSmallImageAndText05();
                kafelek_prostokatny.TextHeading.Text = tytul;
                kafelek_prostokatny.TextBodyWrap.Text = tresc;
                kafelek_prostokatny.Image.Src = logoSzerokiegoKafelka;
                kafelek_prostokatny.SquareContent = kafelek_kwadratowy;
                kafelek_prostokatny.Branding = TileBranding.Name;

                TileNotification kafelek = kafelek_prostokatny.CreateNotification();
                kafelek.Tag = tag;

                // Update the newly created tile
                TileUpdateManager.CreateTileUpdaterForSecondaryTile(tag).Update(kafelek);
            }
        }

        /// <summary>
        /// Pushes new content to the secondary tile identified by the tag, using the same two-size
        /// layout as when it was pinned.
        /// </summary>
        public void EdytujPomocniczyKafelek(string tytul, string tresc, string tag)
        {
            ITileSquarePeekImageAndText02 kafelek_kwadratowy = TileContentFactory.CreateTileSquarePeekImageAndText02();
            kafelek_kwadratowy.TextHeading.Text = tytul;
            kafelek_kwadratowy.TextBodyWrap.Text = tresc;
            kafelek_kwadratowy.Image.Src = logoMalegoKafelka;
            kafelek_kwadratowy.Branding = TileBranding.None;

            ITileWideSmallImageAndText05 kafelek_prostokatny = TileContentFactory.CreateTileWideSmallImageAndText05();
            kafelek_prostokatny.TextHeading.Text = tytul;
            kafelek_prostokatny.TextBodyWrap.Text = tresc;
            kafelek_prostokatny.Image.Src = logoSzerokiegoKafelka;
            kafelek_prostokatny.SquareContent = kafelek_kwadratowy;
            kafelek_prostokatny.Branding = TileBranding.Name;

            TileNotification kafelek = kafelek_prostokatny.CreateNotification();
            kafelek.Tag = tag;

            // Update the tile content
            TileUpdateManager.CreateTileUpdaterForSecondaryTile(tag).Update(kafelek);
        }

        /// <summary>
        /// Asks the user to unpin the secondary tile with this id; the result of the request is not
        /// used.
        /// </summary>
        public async void UsunPomocniczyKafelek(string tag, object sender)
        {
            SecondaryTile secondaryTile = new SecondaryTile(tag);

            // Hint that the start screen go to location of the sender

            await secondaryTile.RequestDeleteForSelectionAsync(PobierzRamyElementu((FrameworkElement)sender), Windows.UI.Popups.Placement.Above);
        }

        // Get rectange of the object requesting it
        public static Windows.Foundation.Rect PobierzRamyElementu(FrameworkElement element)
        {
            // element is the FrameworkElement you're targeting
            var transform = element.TransformToVisual(null);
            // Maps the element's top-left corner to window coordinates; with its actual size this
            // gives the rectangle the pin and unpin requests place their flyout next to.
            var point = transform.TransformPoint(new Windows.Foundation.Point());
            return new Windows.Foundation.Rect(point, new Windows.Foundation.Size(element.ActualWidth, element.ActualHeight));
        }

        /// <summary>
        /// Shows or schedules a long toast with a looping alarm sound for a meeting; a start time
        /// in the future schedules it, otherwise it is shown at once, so a time five minutes in the
        /// past still produces an immediate toast.
        /// </summary>
        public async void DodajWyskakujacePowiadomienie(int IdSpotkania, string tytul, string tresc, DateTime DataUruchomienia)
        {
            string trescKomunikatu = "";

            try
            {
                IToastText02 toast = ToastContentFactory.CreateToastText02();
                toast.Audio.Content = ToastAudioContent.LoopingAlarm2;
                toast.Duration = ToastDuration.Long;
                // Looping audio is paired with the long duration set above.
                toast.Audio.Loop = true;
                toast.TextHeading.Text = tytul;
                toast.TextBodyWrap.Text = tresc;
                // The meeting id is passed back to the app as launch arguments when the user
                // activates the toast.
                toast.Launch = IdSpotkania.ToString();
                ToastNotification spotkanie = toast.CreateNotification();

                // Create the toast notification                
                if (DataUruchomienia > DateTime.Now)
                {
                    // And create the scheduled toast
                    ScheduledToastNotification zaplanowanePowiadomienie = new ScheduledToastNotification(spotkanie.Content, DataUruchomienia);
                    // Scheduled toasts are found again by this Id in EditToast and
                    // UsunWyskakujacePowiadomienie.
                    zaplanowanePowiadomienie.Id = IdSpotkania.ToString();
                    ToastNotificationManager.CreateToastNotifier().AddToSchedule(zaplanowanePowiadomienie);
                }
                else ToastNotificationManager.CreateToastNotifier().Show(spotkanie);
            }
            catch (Exception ex)
            {
                trescKomunikatu = "Wystąpił błąd podczas dodawania wyskakującego powiadomienia: " + ex.Message;
            }

            if (trescKomunikatu != "")
            {
                komunikat = new MessageDialog(trescKomunikatu);
                await komunikat.ShowAsync();
            }
        }

        /// <summary>
        /// Affects only toasts still waiting in the schedule; a toast already shown or never
        /// scheduled is not recreated.
        /// </summary>
        public async void EditToast(int IdSpotkania, string tytul, string tresc, DateTime DataUruchomienia)
        {
            string trescKomunikatu = "";

            try
            {
                // See if the toast already exists as a scheduled toast, and edit it
                ToastNotifier notifier = ToastNotificationManager.CreateToastNotifier();
                IReadOnlyList<ScheduledToastNotification> zaplanowanePopupy = notifier.GetScheduledToastNotifications();

                for (int i = 0; i < zaplanowanePopupy.Count; i++)
                {
                    if (zaplanowanePopupy[i].Id == IdSpotkania.ToString())
                    {
                        notifier.RemoveFromSchedule(zaplanowanePopupy[i]);
                        // If the new start time is already past, the re-added toast is shown
                        // immediately instead of being scheduled.
                        DodajWyskakujacePowiadomienie(IdSpotkania, tytul, tresc, DataUruchomienia);
                    }
                }

            }
            catch (ArgumentException ex)
            {
                trescKomunikatu = "Wystąpił błąd podczas edytowania wyskakującego powiadomienia: " + ex.Message; 
            }

            if (trescKomunikatu != "")
            {
                komunikat = new MessageDialog(trescKomunikatu);
                await komunikat.ShowAsync();
            }
        }
        
        /// <summary>
        /// Removes every scheduled toast with this meeting id; toasts already shown are not
        /// touched.
        /// </summary>
        public void UsunWyskakujacePowiadomienie(int IdSpotkania)
        {
            // See if the toast notifictaion exists as a scheduled notification, and remove it
            ToastNotifier notifier = ToastNotificationManager.CreateToastNotifier();
            IReadOnlyList<ScheduledToastNotification> zaplanowanePowiadomienia = notifier.GetScheduledToastNotifications();

            for (int i = 0; i < zaplanowanePowiadomienia.Count; i++)
            {

                if (zaplanowanePowiadomienia[i].Id == IdSpotkania.ToString())
                {
                    notifier.RemoveFromSchedule(zaplanowanePowiadomienia[i]);
                }
            }
        }

        /// <summary>
        /// Removes every scheduled toast of the app, whatever its Id.
        /// </summary>
        public void UsunWszystkieZaplanowaneWyskakujacePowiadomienia()
        {
            ToastNotifier notifier = ToastNotificationManager.CreateToastNotifier();
            IReadOnlyList<ScheduledToastNotification> zaplanowanePowiadomienia = notifier.GetScheduledToastNotifications();            

            for (int i = 0; i < zaplanowanePowiadomienia.Count; i++)
            {
                notifier.RemoveFromSchedule(zaplanowanePowiadomienia[i]);
            }
        }

        public void DodajWskaznikZNumerem(int numer)
        {
            // Each call replaces the app badge with this number.
            BadgeNumericNotificationContent badgeContent = new BadgeNumericNotificationContent((uint)numer);
            var badgeNotification = badgeContent.CreateNotification();
            BadgeUpdateManager.CreateBadgeUpdaterForApplication().Update(badgeNotification);
        }

        public void DodajWskaznikZGlifem(GlyphValue glif)
        {
            // Each call replaces the app badge, including a number set earlier, with the given
            // glyph.
            BadgeGlyphNotificationContent badgeContent = new BadgeGlyphNotificationContent(glif);
            var badgeNotification = badgeContent.CreateNotification();
            BadgeUpdateManager.CreateBadgeUpdaterForApplication().Update(badgeNotification);
        }

        
    }
}
