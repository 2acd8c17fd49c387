// Zastępstwo (stub) Windows.UI.Xaml z Windows 8 (host: bez okien i bez układu elementów).
// Application.LoadComponent czyta plik XAML z folderu programu i buduje z niego elementy tych klas;
// stuknięcie użytkownika to UIElement.Tap().
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Xml.Linq;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace Windows.UI.Xaml
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs { }

    /// <summary>
    /// Unlike the Windows class, these args carry neither OldValue nor NewValue, so a callback
    /// cannot see what changed.
    /// </summary>
    public sealed class DependencyPropertyChangedEventArgs { }

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) : this(defaultValue, null) { }
        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            DomyslnaWartosc = defaultValue;
            Zmiana = propertyChangedCallback;
        }
        internal object DomyslnaWartosc;
        internal PropertyChangedCallback Zmiana;
    }

    public sealed class DependencyProperty
    {
        internal PropertyMetadata Metadane;

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            return new DependencyProperty { Metadane = typeMetadata };
        }
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> wartosci = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dp)
        {
            object wartosc;
            return wartosci.TryGetValue(dp, out wartosc) ? wartosc : dp.Metadane.DomyslnaWartosc;
        }

        public void SetValue(DependencyProperty dp, object value)
        {
            object poprzednia = GetValue(dp);
            wartosci[dp] = value;
            if (!Equals(poprzednia, value) && dp.Metadane.Zmiana != null)
                dp.Metadane.Zmiana(this, new DependencyPropertyChangedEventArgs());
        }
    }

    public class UIElement : DependencyObject
    {
        private readonly List<TappedEventHandler> stukniecia = new List<TappedEventHandler>();

        public TransitionCollection Transitions { get; set; }

        public EventRegistrationToken add_Tapped(TappedEventHandler handler)
        {
            stukniecia.Add(handler);
            return new EventRegistrationToken { Wartosc = stukniecia.Count };
        }

        public void remove_Tapped(EventRegistrationToken token)
        {
            stukniecia[token.Wartosc - 1] = null;
        }

        // stuknięcie użytkownika (przykład i testy)
        public void Tap()
        {
            foreach (TappedEventHandler handler in stukniecia.ToList())
                if (handler != null)
                    handler(this, new TappedRoutedEventArgs());
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Nazwy = new Dictionary<string, object>();

        /// <summary>
        /// The size is always 0 because this stub does no layout; in Windows these properties
        /// report the rendered size.
        /// </summary>
        public double ActualWidth { get { return 0; } }
        public double ActualHeight { get { return 0; } }

        public object FindName(string name)
        {
            object element;
            return Nazwy.TryGetValue(name, out element) ? element : null;
        }

        /// <summary>
        /// Returns an identity transform, so points pass through unchanged. Windows maps them
        /// between the two elements' coordinates.
        /// </summary>
        public GeneralTransform TransformToVisual(UIElement visual)
        {
            return new GeneralTransform();
        }
    }

    public static class Application
    {
        private static readonly XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";

        public static void LoadComponent(object component, Uri resourceLocator, ComponentResourceLocation componentResourceLocation)
        {
            string plik = Path.Combine(AppContext.BaseDirectory, resourceLocator.AbsolutePath.TrimStart('/'));
            int id = 0;
            Zbuduj(XDocument.Load(plik).Root, component, (FrameworkElement)component, (IComponentConnector)component, ref id);
        }

        // ustawia atrybuty elementu, zapamiętuje x:Name, podpina zdarzenia i buduje dzieci, w kolejności dokumentu
        private static void Zbuduj(XElement xml, object element, FrameworkElement komponent, IComponentConnector polaczenie, ref int id)
        {
            bool maZdarzenie = false;
            // Values are set through Convert.ChangeType, so strings, numbers and bools work. A
            // brush or any other type that Windows' XAML parser converts from text does not.
            foreach (XAttribute atrybut in xml.Attributes())
            {
                string nazwa = atrybut.Name.LocalName;
                PropertyInfo wlasciwosc = element.GetType().GetProperty(nazwa);
                if (atrybut.Name.Namespace == x && nazwa == "Name")
                    komponent.Nazwy[atrybut.Value] = element;
                else if (atrybut.Name.Namespace != XNamespace.None || atrybut.IsNamespaceDeclaration)
                    continue;
                else if (element.GetType().GetMethod("add_" + nazwa) != null)
                    maZdarzenie = true;
                else if (wlasciwosc != null)
                    wlasciwosc.SetValue(element, Convert.ChangeType(atrybut.Value, wlasciwosc.PropertyType));
            }
            if (maZdarzenie)
                polaczenie.Connect(++id, element);

            foreach (XElement xmlDziecka in xml.Elements())
            {
                // Types are matched by local name only. The XML namespace of the element is
                // ignored, whereas the Windows parser resolves each xmlns to its types.
                Type typ = typeof(UIElement).Assembly.GetTypes().First(t => t.Name == xmlDziecka.Name.LocalName && t.Namespace.StartsWith("Windows.UI.Xaml"));
                object dziecko = Activator.CreateInstance(typ);
                PropertyInfo dzieci = element.GetType().GetProperty("Children");
                if (dzieci != null)
                    ((List<UIElement>)dzieci.GetValue(element)).Add((UIElement)dziecko);
                else
                    (element.GetType().GetProperty("Child") ?? element.GetType().GetProperty("Content")).SetValue(element, dziecko);
                Zbuduj(xmlDziecka, dziecko, komponent, polaczenie, ref id);
            }
        }
    }
}

namespace Windows.UI.Xaml.Markup
{
    public interface IComponentConnector
    {
        void Connect(int connectionId, object target);
    }
}

namespace Windows.UI.Xaml.Input
{
    public delegate void TappedEventHandler(object sender, TappedRoutedEventArgs e);

    public sealed class TappedRoutedEventArgs : RoutedEventArgs { }
}

namespace Windows.UI.Xaml.Media
{
    public class Brush { }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { Color = color; }
        public Color Color { get; set; }
    }

    public class GeneralTransform
    {
        public Windows.Foundation.Point TransformPoint(Windows.Foundation.Point point)
        {
            return point;
        }
    }
}

namespace Windows.UI.Xaml.Media.Animation
{
    public class Transition { }

    public sealed class PopupThemeTransition : Transition { }

    public sealed class TransitionCollection : List<Transition> { }
}

namespace Windows.UI.Xaml.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public Brush Foreground { get; set; }
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class StackPanel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }
}

namespace Windows.UI.Xaml.Controls.Primitives
{
    public enum ComponentResourceLocation { Application }

    public sealed class Popup : FrameworkElement
    {
        public bool IsOpen { get; set; }
        public double VerticalOffset { get; set; }
        public UIElement Child { get; set; }
    }
}
