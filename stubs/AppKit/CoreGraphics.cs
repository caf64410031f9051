// Stand-in for Xamarin.Mac's CoreGraphics: geometry and colours as plain values; a CGContext records what is
// filled, it draws nothing. Only the members the Mac front end calls.
using System;
using System.Collections.Generic;

namespace CoreGraphics
{
    public struct CGPoint
    {
        public nfloat X, Y;
        public CGPoint(nfloat x, nfloat y) { X = x; Y = y; }
    }

    public struct CGSize
    {
        public nfloat Width, Height;
        public CGSize(nfloat width, nfloat height) { Width = width; Height = height; }
    }

    public struct CGRect
    {
        public CGPoint Location;
        public CGSize Size;
        public CGRect(nfloat x, nfloat y, nfloat width, nfloat height)
        {
            Location = new CGPoint(x, y);
            Size = new CGSize(width, height);
        }
        public nfloat X { get { return Location.X; } }
        public nfloat Y { get { return Location.Y; } }
        public nfloat Width { get { return Size.Width; } }
        public nfloat Height { get { return Size.Height; } }
    }

    public class CGColorSpace
    {
        public static CGColorSpace CreateDeviceRGB() { return new CGColorSpace(); }
    }

    public class CGColor
    {
        public readonly CGColorSpace ColorSpace;
        public readonly nfloat[] Components;
        public CGColor(CGColorSpace colorspace, nfloat[] components)
        {
            ColorSpace = colorspace;
            Components = components;
        }
    }

    public class CGContext
    {
        public CGColor FillColor;
        public readonly List<CGRect> FilledRects = new List<CGRect>();
        public void SetFillColor(CGColor color) { FillColor = color; }
        public void FillRect(CGRect rect) { FilledRects.Add(rect); }
    }
}
