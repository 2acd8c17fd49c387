using System;

namespace MojeSpotkania
{
    /// <summary>
    /// each public property of this class is mapped by sqlite-net to a column of the same name in
    /// the table that stores meetings.
    /// </summary>
    public class Spotkanie
    {
        
        /// <summary>
        /// id danego spotkania (wykorzystujemy AutoIncrement, żeby baza samodzielnie zwiększała ID.
        /// </summary>
        [SQLite.AutoIncrement, SQLite.PrimaryKey]
        public int ID
        {
            // because of AutoIncrement, leave this at 0 before inserting, since the database picks
            // the key and sqlite-net copies it back into this object after Insert.
            get;
            set;
        }

        /// <summary>
        /// nazwa spotkania.
        /// </summary>
        public String Nazwa
        {
            get;
            set;
        }

        /// <summary>
        /// dodatkowa notatka dotycząca spotkania.
        /// </summary>
        public String Notatka
        {
            get;
            set;
        }
        /// <summary>
        /// adres, w którym się odbędzie spotkanie.
        /// </summary>
        public String Adres
        {
            get;
            set;
        }
        /// <summary>
        /// początek spotkania (data)
        /// </summary>
        public DateTime Poczatek
        {
            // DateTime cannot be null, so a meeting whose start was never set reads as
            // DateTime.MinValue.
            get;
            set;
        }
        /// <summary>
        /// koniec spotkania (data)
        /// </summary>
        public DateTime Koniec
        {
            get;
            set;
        }
        /// <summary>
        /// agenda - zakres spotkania
        /// </summary>
        public String Agenda
        {
            get;
            set;
        }
        /// <summary>
        /// nazwa pliku zawierającego zdjęcie - ilustrujące miejsce spotkania
        /// </summary>
        public String Zdjecie
        {
            get;
            set;
        }
        /// <summary>
        /// id dodanego przypisanego do niego spotkania wydarzenia w kalendarzu na skydrive
        /// </summary>
        public String SkydriveIDKalendarza
        {
            get;
            set;
        }
        /// <summary>
        /// id dodanego do spotkania zdjęcia umieszczonego na skydrivie
        /// </summary>
        public String SkydriveIDZdjecia
        {
            get;
            set;
        }
    }
}
