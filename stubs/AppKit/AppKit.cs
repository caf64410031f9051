// Stand-in for Xamarin.Mac's AppKit: windows, views and controls are plain objects that hold their values; no
// screen, no event loop (a modal run returns at once). A window controller "loads its nib" by filling its
// outlets with new controls. Only the members the Mac front end calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace AppKit
{
    public enum NSCellStateValue { Mixed = -1, Off = 0, On = 1 }

    public enum NSTextAlignment { Left = 0, Right = 1, Center = 2, Justified = 3, Natural = 4 }

    public enum NSMatrixMode { Radio = 0, Highlight = 1, List = 2, Track = 3 }

    public enum NSUnderlineStyle { None = 0, Single = 1 }

    [Flags]
    public enum NSFontTraitMask { Italic = 1, Bold = 2, Unbold = 4, Unitalic = 0x1000000 }

    public class NSApplication : NSObject
    {
        public static readonly NSApplication SharedApplication = new NSApplication();
        public const int NSRunStoppedResponse = -1000;

        public void BeginSheet(NSWindow sheet, NSWindow docWindow) { sheet.IsVisible = true; }
        public void EndSheet(NSWindow sheet) { }
        /// <summary>No events come without a screen: the modal run ends at once, as stopped.</summary>
        public nint RunModalForWindow(NSWindow window) { return NSRunStoppedResponse; }
        public void StopModal() { }

        /// <summary>Calls the target's method whose [Action] names the selector.</summary>
        public bool SendAction(Selector theAction, NSObject theTarget, NSObject sender)
        {
            // A null target throws here, where AppKit would send the action up the responder chain
            // instead.
            for (Type t = theTarget.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ActionAttribute a = m.GetCustomAttribute<ActionAttribute>();
                    if (a != null && a.Selector == theAction.Name)
                    {
                        m.Invoke(theTarget, new object[] { sender });
                        return true;
                    }
                }
            return false;
        }
    }

    public class NSBundle : NSObject
    {
        /// <summary>Connects each empty outlet of the owner to a new object of its type, then wakes them.</summary>
        public static bool LoadNib(string nibName, NSObject owner)
        {
            List<NSObject> loaded = new List<NSObject>();
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (p.GetCustomAttribute<OutletAttribute>() != null && p.CanWrite && p.GetValue(owner) == null)
                    {
                        NSObject o = (NSObject)Activator.CreateInstance(p.PropertyType);
                        p.SetValue(owner, o);
                        loaded.Add(o);
                    }
            foreach (NSObject o in loaded)
                o.AwakeFromNib();
            owner.AwakeFromNib();
            return true;
        }
    }

    public class NSResponder : NSObject
    {
        public NSResponder() { }
        public NSResponder(IntPtr handle) : base(handle) { }
        public virtual bool BecomeFirstResponder() { return true; }
        public virtual bool ResignFirstResponder() { return true; }
    }

    public class NSWindow : NSResponder
    {
        public bool IsVisible;
        public NSView ContentView = new NSView();
        public NSResponder FirstResponder;
        public void OrderOut(NSObject sender) { IsVisible = false; }

        /// <summary>Focus moves: the old responder resigns, the new one becomes first responder.</summary>
        public bool MakeFirstResponder(NSResponder aResponder)
        {
            if (FirstResponder != null && !FirstResponder.ResignFirstResponder())
                return false;
            FirstResponder = aResponder;
            return aResponder == null || aResponder.BecomeFirstResponder();
        }
    }

    public class NSWindowController : NSResponder
    {
        private NSWindow window;
        public readonly string WindowNibName;

        public NSWindowController(IntPtr handle) : base(handle) { }
        public NSWindowController(string windowNibName) { WindowNibName = windowNibName; }

        /// <summary>The first use loads the window from its nib, then calls WindowDidLoad.</summary>
        public NSWindow Window
        {
            get
            {
                if (window == null)
                {
                    window = new NSWindow();
                    NSBundle.LoadNib(WindowNibName, this);
                    WindowDidLoad();
                }
                return window;
            }
        }

        public virtual void WindowDidLoad() { }
    }

    public class NSViewController : NSResponder
    {
        private NSView view;
        public readonly string NibName;

        public NSViewController(IntPtr handle) : base(handle) { }
        public NSViewController(string nibNameOrNull, NSBundle nibBundleOrNull) { NibName = nibNameOrNull; }

        /// <summary>The first use loads the view from its nib.</summary>
        public NSView View
        {
            get
            {
                if (view == null)
                {
                    view = new NSView();
                    NSBundle.LoadNib(NibName, this);
                }
                return view;
            }
        }
    }

    public class NSGraphicsContext : NSObject
    {
        public static NSGraphicsContext CurrentContext;
        public CGContext CGContext = new CGContext();
    }

    public class NSView : NSResponder
    {
        public readonly List<NSView> Subviews = new List<NSView>();
        public NSView Superview;
        public CGRect Frame;
        public bool NeedsDisplay;
        public bool WantsLayer;
        public string ToolTip;

        public NSView() { }
        public NSView(CGRect frameRect) { Frame = frameRect; }

        public CGRect Bounds { get { return new CGRect(0, 0, Frame.Width, Frame.Height); } }

        public void AddSubview(NSView aView)
        {
            // The view is not taken out of its old superview's Subviews, unlike AppKit, which
            // removes it there first.
            aView.Superview = this;
            Subviews.Add(aView);
        }

        public readonly List<NSTrackingArea> TrackingAreas = new List<NSTrackingArea>();
        public void AddTrackingArea(NSTrackingArea trackingArea) { TrackingAreas.Add(trackingArea); }

        public void SetFrameSize(CGSize newSize) { Frame.Size = newSize; }
        public void SetFrameOrigin(CGPoint newOrigin) { Frame.Location = newOrigin; }
        public virtual void DrawRect(CGRect dirtyRect) { NeedsDisplay = false; }
    }

    public class NSControl : NSView
    {
        public string StringValue = "";
        public float FloatValue;
        public bool Enabled = true;
        public NSFont Font;
        public NSTextAlignment Alignment;
    }

    public class NSButton : NSControl
    {
        public NSCellStateValue State;
        public NSImage Image;
    }

    public class NSTrackingArea : NSObject { }

    public class NSTextField : NSControl
    {
        public NSColor TextColor;
        public bool DrawsBackground;
        public bool Bordered;
        public event EventHandler DidFailToValidatePartialString;
        public event EventHandler EditingEnded;

        public NSTextField() { }
        public NSTextField(CGRect frameRect) { Frame = frameRect; }
    }

    /// <summary>A grid of copies of its prototype cell.</summary>
    public class NSMatrix : NSControl
    {
        public readonly NSCell[] Cells;
        public CGSize CellSize;
        public bool DrawsBackground, DrawsCellBackground;
        public NSColor CellBackgroundColor;
        public event EventHandler DoubleClick;

        public NSMatrix(CGRect frameRect, NSMatrixMode aMode, NSCell cellPrototype, nint rowsHigh, nint colsWide)
        {
            Frame = frameRect;
            Cells = new NSCell[rowsHigh * colsWide];
            // Each cell is a new instance of the prototype's type, so the prototype's text, font
            // and alignment are not carried over, unlike AppKit, which copies the prototype.
            for (int i = 0; i < Cells.Length; i++)
                Cells[i] = (NSCell)Activator.CreateInstance(cellPrototype.GetType());
        }
    }

    public class NSSearchField : NSTextField { }

    public class NSBox : NSView { }

    public class NSTextView : NSView
    {
        public string Value = "";
        public void InsertText(NSObject insertString) { Value += insertString is NSAttributedString ? ((NSAttributedString)insertString).Value : insertString.ToString(); }
    }

    public enum NSAlertStyle { Warning = 0, Informational = 1, Critical = 2 }

    /// <summary>No one can answer without a screen: the alert ends with its default (first) button.</summary>
    public class NSAlert : NSObject
    {
        public string MessageText = "", InformativeText = "";
        public NSAlertStyle AlertStyle;
        public readonly List<string> Buttons = new List<string>();
        public const int NSAlertFirstButtonReturn = 1000;

        public void AddButton(string title) { Buttons.Add(title); }
        public nint RunSheetModal(NSWindow window) { return NSAlertFirstButtonReturn; }
    }

    public class NSTableColumn : NSObject { }

    public class NSCell : NSObject
    {
        public string StringValue = "";
        public NSFont Font;
        public NSTextAlignment Alignment;
    }

    public class NSTextFieldCell : NSCell
    {
        public NSColor TextColor;
        public bool DrawsBackground, Bordered, Editable;
        public NSTextFieldCell() { }
        public NSTextFieldCell(string aString) { StringValue = aString; }
    }

    public class NSTableView : NSControl
    {
        public event EventHandler DoubleClick;
    }

    public class NSScroller : NSControl { }

    public class NSClipView : NSView
    {
        public CGPoint ScrolledTo;
        public void ScrollPoint(CGPoint point) { ScrolledTo = point; }
    }

    public class NSScrollView : NSView
    {
        public bool HasVerticalScroller, HasHorizontalScroller, AutohidesScrollers;
        public NSView DocumentView;
        public NSClipView ContentView = new NSClipView();
        public NSScroller VerticalScroller = new NSScroller();
        public CGSize ContentSize { get { return ContentView.Frame.Size; } }
    }

    public class NSIndexSet : NSObject
    {
        public nuint Count;
    }

    /// <summary>
    /// Its objects in order and one selection. As in AppKit, an added object is selected (selectsInsertedObjects),
    /// and a removal keeps the selected object, or the one now at its place.
    /// </summary>
    public class NSArrayController : NSObject
    {
        private readonly List<NSObject> objects = new List<NSObject>();
        private int selection = -1;
        public const long NSNotFound = long.MaxValue;

        public NSObject[] ArrangedObjects() { return objects.ToArray(); }

        public void AddObject(NSObject anObject)
        {
            objects.Add(anObject);
            selection = objects.Count - 1;
        }

        public void RemoveAt(nint index)
        {
            objects.RemoveAt((int)index);
            if (index < selection || selection >= objects.Count)
                selection--;
        }

        public nint SelectionIndex
        {
            get { return selection < 0 ? (nint)NSNotFound : selection; }
            set { selection = value >= 0 && value < objects.Count ? (int)value : -1; }
        }

        public NSObject[] SelectedObjects
        {
            get { return selection < 0 ? new NSObject[0] : new[] { objects[selection] }; }
            set { selection = value.Length == 0 ? -1 : objects.IndexOf(value[0]); }
        }

        public void Remove(NSObject[] objectsToRemove)
        {
            foreach (NSObject o in objectsToRemove)
                if (objects.Contains(o))
                    RemoveAt(objects.IndexOf(o));
        }

        public void Insert(NSObject aObject, nint index)
        {
            objects.Insert((int)index, aObject);
            selection = (int)index;
        }

        public NSIndexSet SelectionIndexes { get { return new NSIndexSet { Count = selection < 0 ? 0u : 1u }; } }
    }

    public class NSImage : NSObject
    {
        public byte[] Data;
        public CGSize Size;

        public static NSImage FromStream(Stream stream)
        {
            NSImage image = new NSImage();
            if (stream != null)
                using (MemoryStream m = new MemoryStream())
                {
                    stream.CopyTo(m);
                    image.Data = m.ToArray();
                }
            return image;
        }
    }

    public class NSColor : NSObject
    {
        public readonly nfloat RedComponent, GreenComponent, BlueComponent, AlphaComponent;
        private NSColor(nfloat r, nfloat g, nfloat b, nfloat a) { RedComponent = r; GreenComponent = g; BlueComponent = b; AlphaComponent = a; }
        public static NSColor FromCalibratedRgba(nfloat red, nfloat green, nfloat blue, nfloat alpha) { return new NSColor(red, green, blue, alpha); }
        public static NSColor FromDeviceRgba(nfloat red, nfloat green, nfloat blue, nfloat alpha) { return new NSColor(red, green, blue, alpha); }
        public static NSColor Black { get { return new NSColor(0f, 0f, 0f, 1f); } }
        public static NSColor White { get { return new NSColor(1f, 1f, 1f, 1f); } }
        public static NSColor Gray { get { return new NSColor(0.5f, 0.5f, 0.5f, 1f); } }
        public static NSColor LightGray { get { return new NSColor(2f / 3f, 2f / 3f, 2f / 3f, 1f); } }
        public static NSColor Red { get { return new NSColor(1f, 0f, 0f, 1f); } }
        public static NSColor Yellow { get { return new NSColor(1f, 1f, 0f, 1f); } }
        public static NSColor Blue { get { return new NSColor(0f, 0f, 1f, 1f); } }
    }

    public class NSFont : NSObject
    {
        public string FamilyName;
        public NSFontTraitMask Traits;
        public nfloat PointSize;
    }

    public class NSFontManager : NSObject
    {
        public static readonly NSFontManager SharedFontManager = new NSFontManager();

        public NSFont FontWithFamily(string family, NSFontTraitMask traits, nint weight, nfloat size)
        {
            // Weight is ignored and any family name gives a font, where AppKit returns null when
            // no font matches.
            return new NSFont { FamilyName = family, Traits = traits, PointSize = size };
        }
    }

    public class NSParagraphStyle : NSObject
    {
        public NSTextAlignment Alignment;
        public static NSParagraphStyle DefaultParagraphStyle { get { return new NSParagraphStyle { Alignment = NSTextAlignment.Natural }; } }
    }

    public class NSMutableParagraphStyle : NSParagraphStyle
    {
        public void SetParagraphStyle(NSParagraphStyle obj) { Alignment = obj.Alignment; }
    }

    public static class NSStringAttributeKey
    {
        public static readonly NSString Font = new NSString("NSFont");
        public static readonly NSString ForegroundColor = new NSString("NSColor");
        public static readonly NSString ParagraphStyle = new NSString("NSParagraphStyle");
        public static readonly NSString UnderlineStyle = new NSString("NSUnderline");
    }
}
