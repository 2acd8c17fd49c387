// Mały działający zamiennik biblioteki NotificationsExtensions: buduje XML kafelków,
// powiadomień wyskakujących i wskaźników, który pokazuje Windows, z tego, co ustawił wywołujący.
using System.Xml;
using System.Xml.Linq;
using Windows.UI.Notifications;

namespace NotificationsExtensions
{
    internal static class Xml
    {
        internal static XmlDocument Dokument(XElement korzen)
        {
            XmlDocument dokument = new XmlDocument();
            dokument.LoadXml(korzen.ToString(SaveOptions.DisableFormatting));
            return dokument;
        }

        internal static string PierwszaMala(object wartosc)
        {
            string tekst = wartosc.ToString();
            return char.ToLowerInvariant(tekst[0]) + tekst.Substring(1);
        }
    }

    public sealed class NotificationText
    {
        public string Text { get; set; }
    }
}

namespace NotificationsExtensions.TileContent
{
    public enum TileBranding { None, Name }

    public sealed class TileImage
    {
        public string Src { get; set; }
    }

    public interface ITileSquarePeekImageAndText02
    {
        NotificationText TextHeading { get; }
        NotificationText TextBodyWrap { get; }
        TileImage Image { get; }
        TileBranding Branding { get; set; }
    }

    public interface ITileWideSmallImageAndText05 : ITileSquarePeekImageAndText02
    {
        ITileSquarePeekImageAndText02 SquareContent { get; set; }
        TileNotification CreateNotification();
    }

    internal sealed class TileTemplate : ITileWideSmallImageAndText05
    {
        private readonly string szablon;

        internal TileTemplate(string szablon) { this.szablon = szablon; }

        public NotificationText TextHeading { get; } = new NotificationText();
        public NotificationText TextBodyWrap { get; } = new NotificationText();
        public TileImage Image { get; } = new TileImage();
        public TileBranding Branding { get; set; }
        public ITileSquarePeekImageAndText02 SquareContent { get; set; }

        // <binding template=".." branding=".."><image id="1" src=".."/><text id="1">..</text><text id="2">..</text></binding>
        internal XElement Binding()
        {
            return new XElement("binding", new XAttribute("template", szablon), new XAttribute("branding", Xml.PierwszaMala(Branding)),
                new XElement("image", new XAttribute("id", 1), new XAttribute("src", Image.Src ?? "")),
                new XElement("text", new XAttribute("id", 1), TextHeading.Text),
                new XElement("text", new XAttribute("id", 2), TextBodyWrap.Text));
        }

        public TileNotification CreateNotification()
        {
            XElement wizualizacja = new XElement("visual", Binding());
            // Without square content this stub emits only the wide binding. The library, under its
            // default strict validation, throws instead.
            if (SquareContent != null)
                wizualizacja.Add(((TileTemplate)SquareContent).Binding());
            return new TileNotification(Xml.Dokument(new XElement("tile", wizualizacja)));
        }
    }

    public static class TileContentFactory
    {
        public static ITileSquarePeekImageAndText02 CreateTileSquarePeekImageAndText02()
        {
            return new TileTemplate("TileSquarePeekImageAndText02");
        }

        public static ITileWideSmallImageAndText05 CreateTileWideSmallImageAndText05()
        {
            return new TileTemplate("TileWideSmallImageAndText05");
        }
    }
}

namespace NotificationsExtensions.ToastContent
{
    public enum ToastDuration { Short, Long }

    public enum ToastAudioContent { Default, LoopingAlarm2 }

    public sealed class ToastAudio
    {
        public ToastAudioContent Content { get; set; }
        public bool Loop { get; set; }
    }

    public interface IToastText02
    {
        NotificationText TextHeading { get; }
        NotificationText TextBodyWrap { get; }
        ToastAudio Audio { get; }
        ToastDuration Duration { get; set; }
        string Launch { get; set; }
        ToastNotification CreateNotification();
    }

    internal sealed class ToastText02 : IToastText02
    {
        public NotificationText TextHeading { get; } = new NotificationText();
        public NotificationText TextBodyWrap { get; } = new NotificationText();
        public ToastAudio Audio { get; } = new ToastAudio();
        public ToastDuration Duration { get; set; }
        public string Launch { get; set; }

        public ToastNotification CreateNotification()
        {
            string dzwiek = Audio.Content == ToastAudioContent.LoopingAlarm2 ? "Notification.Looping.Alarm2" : "Notification.Default";
            XElement toast = new XElement("toast", new XAttribute("duration", Xml.PierwszaMala(Duration)),
                new XElement("visual", new XElement("binding", new XAttribute("template", "ToastText02"),
                    new XElement("text", new XAttribute("id", 1), TextHeading.Text),
                    new XElement("text", new XAttribute("id", 2), TextBodyWrap.Text))),
                new XElement("audio", new XAttribute("src", "ms-winsoundevent:" + dzwiek), new XAttribute("loop", Audio.Loop ? "true" : "false")));
            if (Launch != null)
                toast.Add(new XAttribute("launch", Launch));
            return new ToastNotification(Xml.Dokument(toast));
        }
    }

    public static class ToastContentFactory
    {
        public static IToastText02 CreateToastText02()
        {
            return new ToastText02();
        }
    }
}

namespace NotificationsExtensions.BadgeContent
{
    /// <summary>
    /// Only Alert is defined here, while the library offers many more glyphs, such as Busy or
    /// NewMessage.
    /// </summary>
    public enum GlyphValue { Alert }

    public sealed class BadgeNumericNotificationContent
    {
        private readonly uint numer;

        public BadgeNumericNotificationContent(uint number) { numer = number; }

        public BadgeNotification CreateNotification()
        {
            return new BadgeNotification(Xml.Dokument(new XElement("badge", new XAttribute("value", numer))));
        }
    }

    public sealed class BadgeGlyphNotificationContent
    {
        private readonly GlyphValue glif;

        public BadgeGlyphNotificationContent(GlyphValue glyph) { glif = glyph; }

        public BadgeNotification CreateNotification()
        {
            return new BadgeNotification(Xml.Dokument(new XElement("badge", new XAttribute("value", Xml.PierwszaMala(glif)))));
        }
    }
}
