/*
 * Plain row class that SQLite maps to a table, with each property wrapping a private field;
 * IDSpotkania is an ordinary int with no declared index or foreign key.
 */
using System;
using SQLite;
namespace MojeSpotkania
{
    public class PunktAgendy
    {
        private int id;

        /// <summary>
        /// SQLite assigns this key on insert, so a new item keeps 0 until it is saved.
        /// </summary>
        [AutoIncrement, PrimaryKey]
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private int idSpotkania;
        public int IDSpotkania
        {
            get { return idSpotkania; }
            set { idSpotkania = value; }
        }

        private string nazwa;
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        private Boolean wykonane;
        public Boolean Wykonane
        {
            get { return wykonane; }
            set { wykonane = value; }
        }

    }
}
