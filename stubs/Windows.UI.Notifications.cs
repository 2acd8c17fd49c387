// Zastępstwo (stub) Windows.UI.Notifications z Windows 8: kafelki, powiadomienia wyskakujące i wskaźnik.
// To, co Windows pokazałby użytkownikowi, jest wierszem na standardowym wyjściu;
// zaplanowane powiadomienia są tylko zapamiętywane (nic ich tu później nie dostarcza).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Windows.UI.Notifications
{
    public sealed class TileNotification
    {
        public TileNotification(XmlDocument content) { Content = content; }
        public XmlDocument Content { get; private set; }
        public string Tag { get; set; }
        /// <summary>
        /// ExpirationTime is only printed, and the page stays in the rotation. Windows removes the
        /// content from the tile once that time passes.
        /// </summary>
        public DateTimeOffset? ExpirationTime { get; set; }
    }

    public sealed class ScheduledTileNotification
    {
        public ScheduledTileNotification(XmlDocument content, DateTimeOffset deliveryTime) { Content = content; DeliveryTime = deliveryTime; }
        public XmlDocument Content { get; private set; }
        public DateTimeOffset DeliveryTime { get; private set; }
        public string Id { get; set; }
        public DateTimeOffset? ExpirationTime { get; set; }
    }

    public sealed class ToastNotification
    {
        public ToastNotification(XmlDocument content) { Content = content; }
        public XmlDocument Content { get; private set; }
    }

    public sealed class ScheduledToastNotification
    {
        public ScheduledToastNotification(XmlDocument content, DateTimeOffset deliveryTime) { Content = content; DeliveryTime = deliveryTime; }
        public XmlDocument Content { get; private set; }
        public DateTimeOffset DeliveryTime { get; private set; }
        public string Id { get; set; }
    }

    public sealed class BadgeNotification
    {
        public BadgeNotification(XmlDocument content) { Content = content; }
        public XmlDocument Content { get; private set; }
    }

    public sealed class TileUpdater
    {
        private readonly string nazwa;
        private bool kolejka;
        private readonly List<TileNotification> strony = new List<TileNotification>();
        private readonly List<ScheduledTileNotification> plan = new List<ScheduledTileNotification>();

        internal TileUpdater(string nazwa) { this.nazwa = nazwa; }

        public void EnableNotificationQueue(bool enable) { kolejka = enable; }

        // kafelek pokazuje najnowszą stronę; z kolejką do 5 stron na zmianę, jedną na tag
        public void Update(TileNotification notification)
        {
            if (!kolejka)
                strony.Clear();
            strony.RemoveAll(s => s.Tag != null && s.Tag == notification.Tag);
            strony.Add(notification);
            if (strony.Count > 5)
                strony.RemoveAt(0);
            Console.WriteLine("Kafelek " + nazwa + ": strona \"" + notification.Tag + "\"" + Wygasa(notification.ExpirationTime)
                + ", stron na zmianę: " + strony.Count + ": " + notification.Content.OuterXml);
        }

        public void Clear()
        {
            strony.Clear();
            Console.WriteLine("Kafelek " + nazwa + ": wyczyszczony");
        }

        public void AddToSchedule(ScheduledTileNotification scheduledTile)
        {
            plan.Add(scheduledTile);
            Console.WriteLine("Kafelek " + nazwa + ": zaplanowano \"" + scheduledTile.Id + "\" na " + Czas(scheduledTile.DeliveryTime)
                + Wygasa(scheduledTile.ExpirationTime) + ": " + scheduledTile.Content.OuterXml);
        }

        public void RemoveFromSchedule(ScheduledTileNotification scheduledTile)
        {
            plan.Remove(scheduledTile);
            Console.WriteLine("Kafelek " + nazwa + ": usunięto z planu \"" + scheduledTile.Id + "\" na " + Czas(scheduledTile.DeliveryTime));
        }

        public IReadOnlyList<ScheduledTileNotification> GetScheduledTileNotifications()
        {
            return plan.ToList();
        }

        private static string Wygasa(DateTimeOffset? czas)
        {
            return czas.HasValue ? ", wygasa " + Czas(czas.Value) : "";
        }

        internal static string Czas(DateTimeOffset czas)
        {
            return czas.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public static class TileUpdateManager
    {
        private static readonly TileUpdater aplikacji = new TileUpdater("aplikacji");
        private static readonly Dictionary<string, TileUpdater> pomocnicze = new Dictionary<string, TileUpdater>();

        public static TileUpdater CreateTileUpdaterForApplication()
        {
            return aplikacji;
        }

        public static TileUpdater CreateTileUpdaterForSecondaryTile(string tileId)
        {
            if (!pomocnicze.ContainsKey(tileId))
                pomocnicze[tileId] = new TileUpdater("pomocniczy \"" + tileId + "\"");
            return pomocnicze[tileId];
        }
    }

    public sealed class ToastNotifier
    {
        private readonly List<ScheduledToastNotification> plan = new List<ScheduledToastNotification>();

        public void Show(ToastNotification notification)
        {
            Console.WriteLine("Powiadomienie: " + notification.Content.OuterXml);
        }

        public void AddToSchedule(ScheduledToastNotification scheduledToast)
        {
            plan.Add(scheduledToast);
            Console.WriteLine("Powiadomienie: zaplanowano \"" + scheduledToast.Id + "\" na " + TileUpdater.Czas(scheduledToast.DeliveryTime)
                + ": " + scheduledToast.Content.OuterXml);
        }

        public void RemoveFromSchedule(ScheduledToastNotification scheduledToast)
        {
            plan.Remove(scheduledToast);
            Console.WriteLine("Powiadomienie: usunięto z planu \"" + scheduledToast.Id + "\" na " + TileUpdater.Czas(scheduledToast.DeliveryTime));
        }

        public IReadOnlyList<ScheduledToastNotification> GetScheduledToastNotifications()
        {
            return plan.ToList();
        }
    }

    public static class ToastNotificationManager
    {
        private static readonly ToastNotifier powiadamiacz = new ToastNotifier();

        public static ToastNotifier CreateToastNotifier()
        {
            return powiadamiacz;
        }
    }

    public sealed class BadgeUpdater
    {
        public void Update(BadgeNotification notification)
        {
            Console.WriteLine("Wskaźnik: " + notification.Content.OuterXml);
        }
    }

    public static class BadgeUpdateManager
    {
        public static BadgeUpdater CreateBadgeUpdaterForApplication()
        {
            return new BadgeUpdater();
        }
    }
}
