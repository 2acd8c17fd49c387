// Zastępstwo (stub) Windows.Foundation i Windows.UI z Windows 8: punkt, rozmiar, prostokąt i kolory.
namespace Windows.Foundation
{
    public struct Point
    {
        public Point(double x, double y) : this() { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public struct Size
    {
        /// <summary>
        /// The Windows Runtime Size throws ArgumentOutOfRangeException for a negative width or
        /// height, but this stub accepts it.
        /// </summary>
        public Size(double width, double height) : this() { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Rect
    {
        public Rect(Point point, Size size) : this() { X = point.X; Y = point.Y; Width = size.Width; Height = size.Height; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}

namespace Windows.UI
{
    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }

    public static class Colors
    {
        public static Color SkyBlue { get { return new Color { A = 255, R = 135, G = 206, B = 235 }; } }
        public static Color White { get { return new Color { A = 255, R = 255, G = 255, B = 255 }; } }
    }
}
