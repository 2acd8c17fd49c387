/*
 * Keeps meetings (Spotkanie) and their agenda items (PunktAgendy) in one SQLite file,
 * BazaSpotkan.db, in the app's local folder. Every method builds the path again and opens its own
 * connection, so callers need no setup or call order and no state is shared between calls. Reads
 * use an awaited SQLiteAsyncConnection, while inserts, updates and deletes run synchronously, each
 * inside a transaction on a connection that the using block closes. Agenda items belong to a
 * meeting through their IDSpotkania value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using System.Linq.Expressions;
using Windows.Storage;

namespace MojeSpotkania
{
    public static class OperacjeBazy
    {
        public static async Task<List<Spotkanie>> PobierzListeSpotkan()
        {
            var db = new SQLiteAsyncConnection(System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db"));
            await db.CreateTableAsync<Spotkanie>();
            return await db.Table<Spotkanie>().ToListAsync();
        }

        /// <summary>
        /// Returns every meeting whose Nazwa or Notatka contains parametr. Neither field is
        /// required to match both; one hit is enough.
        /// </summary>
        public static async Task <List<Spotkanie>> ZnajdzSpotkanie(string parametr)
        {
            var db = new SQLiteAsyncConnection(System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db"));

            await db.CreateTableAsync<Spotkanie>();

            return await db.Table<Spotkanie>().Where (
                x => x.Nazwa.Contains(parametr) || x.Notatka.Contains (parametr)
                ).ToListAsync();
        }


        /// <summary>
        /// Precondition: a meeting with this ID must exist.
        /// </summary>
        public static async Task<Spotkanie> PobierzSpotkanie(int SpotkanieID)
        {
            
            var db = new SQLiteAsyncConnection(System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db"));
            await db.CreateTableAsync<Spotkanie>();
            var elementyBazy = await db.Table<Spotkanie>().Where(x => x.ID == SpotkanieID).ToListAsync();
            
            // The ID filter gives zero or one row. When no row matches, ElementAt(0) throws
            // ArgumentOutOfRangeException instead of returning null.
            return elementyBazy.ElementAt(0);
        }

        // dodaje nowe spotkanie do bazy
        public static void DodajSpotkanie(Spotkanie spotkanie)
        {
            string path = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db");
            using (var db = new SQLiteConnection(path))
            {
                db.CreateTable<Spotkanie>(); // gdyby baza jeszcze nie istniała
                db.RunInTransaction(() =>
                {
                    db.Insert(spotkanie);
                });
            }
        }

        // zmienia parametry spotkania w bazie
        public static void EdytujSpotkanie(Spotkanie spotkanie)
        {
            string path = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db");
            using (var db = new SQLiteConnection(path))
            {
                db.CreateTable<Spotkanie>(); // gdyby baza jeszcze nie istniała
                db.RunInTransaction(() =>
                {
                    // Update finds the row through the object's primary key. The other columns are
                    // overwritten with the object's current values.
                    db.Update(spotkanie);
                });
            }
        }

        // usuwa całe spotkanie z bazy
        public static void UsunSpotkanie(int elementID)
        {          
            string path = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db");
            using (var db = new SQLiteConnection(path))
            {
                // This method, unlike insert and update, does not call CreateTable. The Spotkanie
                // table must therefore already exist.
                db.RunInTransaction(() =>
                {
                    // Only the meeting row is removed. Agenda items whose IDSpotkania equals
                    // elementID stay in their table, and UsunPunktAgendy must delete them one by
                    // one.
                    db.Delete<Spotkanie>(elementID);
                }); 
            }
        }

    

        // dodaje nowy punkt agendy do bazy
        public static void DodajPunktAgendy(PunktAgendy punktAgendy)
        {
            string path = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db");
            using (var db = new SQLiteConnection(path))
            {
                db.CreateTable<PunktAgendy>(); // gdyby baza jeszcze nie istniała
                db.RunInTransaction(() =>
                {
                    db.Insert(punktAgendy);
                }); 
            }
        }

        // zmienia parametry punktu agendy w bazie
        public static void EdytujPunktAgendy(PunktAgendy punktAgendy)
        {
            string path = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db");
            using (var db = new SQLiteConnection(path))
            {
                db.CreateTable<PunktAgendy>(); // gdyby baza jeszcze nie istniała
                db.RunInTransaction(() =>
                {
                    db.Update(punktAgendy);
                }); 
            }
        }

        // usuwa cały punkt agendy z bazy
        public static void UsunPunktAgendy(int elementID)
        {
            string path = System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db");
            using (var db = new SQLiteConnection(path))
            {
                // There is also no CreateTable here, so the PunktAgendy table must already exist
                // before a delete.
                db.RunInTransaction(() =>
                {
                    db.Delete<PunktAgendy>(elementID);
                }); 
            }
        }

        /// <summary>
        /// Gives the agenda items of one meeting, matched on IDSpotkania. An unknown meeting ID
        /// gives an empty list, not an exception.
        /// </summary>
        public static async Task<List<PunktAgendy>> PobierzPunktyAgendy(int SpotkanieID)
        {

            var db = new SQLiteAsyncConnection(System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db"));
            await db.CreateTableAsync<PunktAgendy>();
            return await db.Table<PunktAgendy>().Where(x => x.IDSpotkania == SpotkanieID).ToListAsync();
        }

        public static async Task<int> OstatnieID()
        {
             var db = new SQLiteAsyncConnection(System.IO.Path.Combine(ApplicationData.Current.LocalFolder.Path, "BazaSpotkan.db"));
            await db.CreateTableAsync<Spotkanie>();

            // pobiera największe ID, które w bazie istnieje
            var ostatnie = await db.Table<Spotkanie>().OrderByDescending(u => u.ID).FirstOrDefaultAsync();
            // The rows are sorted by ID in descending order, so the first row holds the largest
            // ID; meetings with IDs 3 and 7 give 7. An empty table gives null, which is turned
            // into 0.
            return ostatnie != null ? ostatnie.ID : 0;
            }
        }
    
}
