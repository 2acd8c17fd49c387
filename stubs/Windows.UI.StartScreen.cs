// Zastępstwo (stub) Windows.UI.StartScreen z Windows 8: kafelki pomocnicze na ekranie startowym.
// Użytkownik zawsze zgadza się przypiąć kafelek; przypięte są pamiętane w procesie.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;

namespace Windows.UI.StartScreen
{
    [Flags]
    public enum TileOptions { ShowNameOnLogo = 1, ShowNameOnWideLogo = 2 }

    public sealed class SecondaryTile
    {
        private static readonly HashSet<string> przypiete = new HashSet<string>();
        private readonly string id;
        private readonly string nazwa;
        private readonly string argumenty;

        public SecondaryTile(string tileId)
        {
            id = tileId;
        }

        /// <summary>
        /// shortName, tileOptions and both logo Uris are ignored here, whereas Windows uses them to
        /// draw the pinned tile.
        /// </summary>
        public SecondaryTile(string tileId, string shortName, string displayName, string arguments, TileOptions tileOptions, Uri logoReference, Uri wideLogoReference)
        {
            id = tileId;
            nazwa = displayName;
            argumenty = arguments;
        }

        public Task<bool> RequestCreateForSelectionAsync(Rect selection, Placement preferredPlacement)
        {
            przypiete.Add(id);
            Console.WriteLine("Ekran startowy: przypięto kafelek \"" + id + "\" (" + nazwa + ", argumenty: " + argumenty + ")");
            return Task.FromResult(true);
        }

        public Task<bool> RequestDeleteForSelectionAsync(Rect selection, Placement preferredPlacement)
        {
            bool byl = przypiete.Remove(id);
            Console.WriteLine("Ekran startowy: odpięto kafelek \"" + id + "\"" + (byl ? "" : " (nie był przypięty)"));
            return Task.FromResult(byl);
        }
    }
}
