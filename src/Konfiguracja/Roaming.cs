using System;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI.Popups;

namespace MojeSpotkania
{
    public class Roaming
    {

        /// <summary>
        /// Captured once per instance; every method reads and writes this same roaming container.
        /// </summary>
        ApplicationDataContainer ustawieniaRoaming = ApplicationData.Current.RoamingSettings;

        public Roaming()
        {

        }

        /*metoda służąca zapisaniu do roaming danej OSTATNIO CZYTANY OBIEKT KANAŁU RSS, czyli. string z nazwą LastReadedFeed.
         Należy uważać aby ją zapisywac tylko w miejscu przejścia na stronę z szczególami feedu ( w głównej liście feedów ), iżby nie nadpisywać danych*/
        public void ZapiszOstatnioCzytanyObiektKanaluRSS(string ostatnioCzytanyObiektRSS)
        {
            ApplicationDataCompositeValue wartoscZlozona = new ApplicationDataCompositeValue();
            wartoscZlozona["LastReadedFeed"] = ostatnioCzytanyObiektRSS;
            // The whole composite under "HighPriority" is replaced, so each call overwrites the
            // previous feed rather than adding to it.
            ustawieniaRoaming.Values["HighPriority"] = wartoscZlozona;
        }




        /*Metoda służąca dodaniu danych do roaming , należy uważać aby wymagane dane były w innym containerze niż te ogólne*/
        public void DodajDowolnyObiektDoRoamingu(string nazwa, object wartosc)
        {
            // tworzymy kontener roaming dla tych danych jeżeli nie istnieje
            if (!ustawieniaRoaming.Containers.ContainsKey("dane"))
            {
                // The check above already skips this when "dane" exists, so the container is
                // created at most once.
                ustawieniaRoaming.CreateContainer("dane", ApplicationDataCreateDisposition.Always);
            }
            ustawieniaRoaming.Containers["dane"].Values[nazwa] = wartosc;
        }


        /*Metoda służąca pobieraniu i zwracaniu dowolnych danych po podaniu nazwy klucza/danej,
        zwracamy obiekt, który należy poddać dalszemu rzutowaniu w celu uzyskania wartości (wyniku)*/
        public async Task<object> ZaładujDowolnyObiektZRoamingu(String nazwa)
        {
            //weryfikujemy czy istnieje element, który żądamy, jeśli nie znaleziono to zwracamy null w wyniku oraz pokazujemy użytkownikowi komunikat
            if ( !ustawieniaRoaming.Containers.ContainsKey("dane") || !ustawieniaRoaming.Containers["dane"].Values.ContainsKey(nazwa)  )
            {
                string trescKomunikatu = "Żądany obiekt lub dana nie istnieje";
                MessageDialog komunikat = new MessageDialog(trescKomunikatu);
                // Shown to the user on every miss, so callers should not probe for keys they
                // expect to be absent.
                await komunikat.ShowAsync();
                // Null also means the user has already been notified.
                return null;
            }

            return ustawieniaRoaming.Containers["dane"].Values[nazwa];

        }



        /* Metoda zaczytująca zapisany wyżej String */
        public String ZaładujOstatnioCzytanyObiektKanaluRSS()
        {
            // Yields null when nothing was ever saved, handled below.
            ApplicationDataCompositeValue ostatnioCzytanyObiektRSS = (ApplicationDataCompositeValue)ustawieniaRoaming.Values["HighPriority"];
            if (ostatnioCzytanyObiektRSS == null)
            {
                return null;
            }
            else
            {
                return (String)ostatnioCzytanyObiektRSS["LastReadedFeed"];
            }
        }
    }
}
