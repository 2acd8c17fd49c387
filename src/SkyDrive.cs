using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Live;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace MojeSpotkania
{
    //Klasa obsługuje funkcjonalność SkyDriva
    class SkyDrive
    {
        /// <summary>
        /// The Live Connect client given by the caller is shared by the upload, delete and calendar
        /// methods, so they all use one session.
        /// </summary>
        private LiveConnectClient klient;
        /// <summary>
        /// Holds the latest error dialog, and each failure replaces it with a new one.
        /// </summary>
        private Windows.UI.Popups.MessageDialog komunikat;

        public SkyDrive(LiveConnectClient klient)
        {
            this.klient = klient;
        }

        //Wysyła zdjęcie do folderu w SkyDrive
        public async Task<string> WyslijZdjecie(StorageFile obraz, string nazwaPliku)
        {
            // This path puts the upload in the root of the user's SkyDrive.
            string path = "me/skydrive/";
            string trescKomunikatu = "";

            try
            {
                // OverwriteOption.Overwrite makes a file of the same name in that folder get
                // replaced rather than the upload failing.
                LiveOperationResult operacja = await klient.BackgroundUploadAsync(path, nazwaPliku, obraz, OverwriteOption.Overwrite);
                // The service's id for the uploaded file is the result on success, and callers can
                // later pass it to UsunObiektNaSD.
                return operacja.Result["id"].ToString();
            }
            catch (LiveConnectException e)
            {
                trescKomunikatu = "Wystąpił błąd podczas przesyłania zdjecia: " + e.Message;
            }

            if (trescKomunikatu != "")
            {
                this.komunikat = new Windows.UI.Popups.MessageDialog(trescKomunikatu);
                // ShowAsync finishes only when the user closes the dialog, so the "-1" below
                // reaches the caller after that.
                await this.komunikat.ShowAsync();
            }

            return "-1";
        }

        /// <summary>
        /// The method returns void, so callers cannot await the deletion, and failures show up only
        /// as a dialog.
        /// </summary>
        public async void UsunObiektNaSD(string idObiektu)
        {
            string trescKomunikatu = "";
            try
            {
                await klient.DeleteAsync(idObiektu);
            }
            catch (LiveConnectException e)
            {
                trescKomunikatu = "Wystąpił błąd podczas połączenia z usługą Live: " + e.Message;
            }
            catch (ArgumentException e)
            {
                // Argument errors get a different message from service errors.
                trescKomunikatu = "Wystąpił błąd podczas usuwania pliku: " + e.Message;
            }
            if (trescKomunikatu != "")
            {
                this.komunikat = new Windows.UI.Popups.MessageDialog(trescKomunikatu);
                await this.komunikat.ShowAsync();
            }
        }

        public async Task<string> DodajWydarzenieDoKalendarza(string nazwa, string opis, DateTime start, DateTime koniec, string miejsce)
        {
            string trescKomunikatu = "";
            try
            {
                var wydarzenie = new Dictionary<string, object>();
                wydarzenie.Add("name", nazwa);
                wydarzenie.Add("description", opis);
                // Times are converted to UTC and written with a fixed +0000 offset, so a local
                // 14:30 in a UTC+2 zone becomes "12:30:00+0000"; HH gives the 24-hour clock.
                wydarzenie.Add("start_time", start.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss+0000"));
                wydarzenie.Add("end_time", koniec.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss+0000"));
                wydarzenie.Add("location", miejsce);
                // Every event is created as timed, busy and private.
                wydarzenie.Add("is_all_day_event", false);
                wydarzenie.Add("availability", "busy");
                wydarzenie.Add("visibility", "private");
                

                var operacja = await klient.PostAsync("me/events", wydarzenie);
                trescKomunikatu = "Wydarzenie zostało dodane do Twojego kalendarza.";
                // The new event's id is the result on success.
                return operacja.Result["id"].ToString();
            }
            catch (LiveConnectException e)
            {
                trescKomunikatu = "Wystąpił błąd podczas dodawania spotkania do kalendarza: " + e.Message;
            }

            if (trescKomunikatu != "")
            {
                this.komunikat = new Windows.UI.Popups.MessageDialog(trescKomunikatu);
                await this.komunikat.ShowAsync();
            }

            // An empty string marks failure here, while WyslijZdjecie uses "-1", so callers check
            // each method for its own value.
            return "";
        }
    }
}
