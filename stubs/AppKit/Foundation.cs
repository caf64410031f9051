// Stand-in for Xamarin.Mac's Foundation (and System.nfloat, ObjCRuntime.Selector): plain objects that hold
// values, no Objective-C runtime behind them. Only the members the Mac front end calls.
using System;
using System.Collections.Generic;

namespace System
{
    /// <summary>The native float of the Mac API: a double here.</summary>
    public struct nfloat : IComparable<nfloat>
    {
        private readonly double v;
        public nfloat(double value) { v = value; }
        public static implicit operator nfloat(float value) { return new nfloat(value); }
        public static explicit operator nfloat(double value) { return new nfloat(value); }
        public static implicit operator double(nfloat value) { return value.v; }
        public static explicit operator float(nfloat value) { return (float)value.v; }
        public static nfloat operator +(nfloat a, nfloat b) { return new nfloat(a.v + b.v); }
        public static nfloat operator -(nfloat a, nfloat b) { return new nfloat(a.v - b.v); }
        public static nfloat operator *(nfloat a, nfloat b) { return new nfloat(a.v * b.v); }
        public static nfloat operator /(nfloat a, nfloat b) { return new nfloat(a.v / b.v); }
        public int CompareTo(nfloat other) { return v.CompareTo(other.v); }
        public override string ToString() { return v.ToString(); }
    }
}

namespace ObjCRuntime
{
    public class Selector
    {
        public readonly string Name;
        public Selector(string name) { Name = name; }
    }
}

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>Marks a property the nib connects (NSBundle.LoadNib fills it).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class OutletAttribute : Attribute { }

    /// <summary>Marks the method a control's action selector calls.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ActionAttribute : Attribute
    {
        public ActionAttribute(string selector) { Selector = selector; }
        public string Selector { get; }
    }

    public class NSObject : IDisposable
    {
        public NSObject() { }
        public NSObject(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
        public virtual void AwakeFromNib() { }
        /// <summary>Bindings follow the observed object on screen; the stand-in keeps none.</summary>
        public void Bind(NSString binding, NSObject observable, string keyPath, NSDictionary options) { }
        public void Dispose() { Dispose(true); }
        protected virtual void Dispose(bool disposing) { }
    }

    public class NSString : NSObject
    {
        private readonly string s;
        /// <summary>
        /// A null string becomes empty here, where Xamarin.Mac throws ArgumentNullException.
        /// </summary>
        public NSString(string str) { s = str ?? ""; }
        /// <summary>
        /// The conversions run the other way from Xamarin.Mac, where string to NSString is explicit
        /// and NSString to string is implicit.
        /// </summary>
        public static implicit operator NSString(string str) { return new NSString(str); }
        public static explicit operator string(NSString str) { return str == null ? null : str.s; }
        public override string ToString() { return s; }
        public override bool Equals(object obj) { return obj is NSString && ((NSString)obj).s == s; }
        public override int GetHashCode() { return s.GetHashCode(); }
    }

    public class NSArray : NSObject
    {
        public readonly NSObject[] Items;
        public NSArray(params NSObject[] items) { Items = items; }
        public nuint Count { get { return (nuint)Items.Length; } }
    }

    public class NSNumber : NSObject
    {
        public readonly object Value;
        private NSNumber(object value) { Value = value; }
        public static NSNumber FromBoolean(bool value) { return new NSNumber(value); }
        public static NSNumber FromInt32(int value) { return new NSNumber(value); }
        public override string ToString() { return Value.ToString(); }
    }

    /// <summary>Keys compare by value, as NSString keys do.</summary>
    public class NSDictionary : NSObject
    {
        internal readonly Dictionary<NSObject, NSObject> items = new Dictionary<NSObject, NSObject>();

        public static NSDictionary FromObjectsAndKeys(NSObject[] objects, NSObject[] keys)
        {
            NSDictionary d = new NSDictionary();
            d.Fill(objects, keys);
            return d;
        }

        internal void Fill(NSObject[] objects, NSObject[] keys)
        {
            // Lengths are not compared: extra objects are dropped and extra keys throw
            // IndexOutOfRangeException, where Xamarin.Mac rejects a mismatch with
            // ArgumentException.
            for (int i = 0; i < keys.Length; i++)
                items[keys[i]] = objects[i];
        }

        public NSObject this[NSObject key]
        {
            get { NSObject v; return items.TryGetValue(key, out v) ? v : null; }
            set { items[key] = value; }
        }

        public NSObject this[string key]
        {
            get { return this[new NSString(key)]; }
            set { this[new NSString(key)] = value; }
        }

        public nuint Count { get { return (nuint)items.Count; } }
    }

    public class NSMutableDictionary : NSDictionary
    {
        public static new NSMutableDictionary FromObjectsAndKeys(NSObject[] objects, NSObject[] keys)
        {
            NSMutableDictionary d = new NSMutableDictionary();
            d.Fill(objects, keys);
            return d;
        }

        public static NSMutableDictionary FromDictionary(NSDictionary source)
        {
            NSMutableDictionary d = new NSMutableDictionary();
            foreach (KeyValuePair<NSObject, NSObject> e in source.items)
                d.items[e.Key] = e.Value;
            return d;
        }
    }

    public enum NSNumberFormatterStyle { None = 0, Decimal = 1, Currency = 2, Percent = 3, Scientific = 4, SpellOut = 5 }

    public class NSNumberFormatter : NSObject
    {
        public NSNumberFormatterStyle NumberStyle;
        public bool AlwaysShowsDecimalSeparator;
    }

    public struct NSRange
    {
        public nint Location, Length;
        public NSRange(nint start, nint len) { Location = start; Length = len; }
    }

    public class NSData : NSObject
    {
        public readonly string Text;
        private NSData(string text) { Text = text; }
        public static NSData FromString(string s) { return new NSData(s); }
    }

    public class NSUrl : NSObject
    {
        public readonly string AbsoluteString;
        public NSUrl(string urlString) { AbsoluteString = urlString; }
    }

    public class NSAttributedString : NSObject
    {
        public NSAttributedString(string str) { Value = str ?? ""; }
        /// <summary>From an HTML document: the stand-in keeps its text as given.</summary>
        public NSAttributedString(NSData data, NSUrl baseUrl, out NSDictionary docAttributes)
        {
            Value = data.Text;
            docAttributes = new NSDictionary();
        }
        public string Value { get; protected set; }
        /// <summary>Drawing is the screen's part: the stand-in draws nothing.</summary>
        public void DrawString(CoreGraphics.CGPoint point) { }
        public void DrawString(CoreGraphics.CGRect rect) { }
    }

    /// <summary>Holds the text and the attributes added over it, in order.</summary>
    public class NSMutableAttributedString : NSAttributedString
    {
        public readonly List<KeyValuePair<NSString, NSObject>> Attributes = new List<KeyValuePair<NSString, NSObject>>();
        public NSMutableAttributedString(string str) : base(str) { }
        public void AddAttribute(NSString attributeName, NSObject value, NSRange range)
        {
            // The range is ignored, so the attribute counts for the whole text, unlike Foundation.
            Attributes.Add(new KeyValuePair<NSString, NSObject>(attributeName, value));
        }
    }
}
