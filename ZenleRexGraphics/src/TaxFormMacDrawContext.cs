/*
 * Maps colour names to AppKit NSColor and CoreGraphics CGColor values for form drawing, and
 * defines small point and size structs plus an abstract form reader/writer keyed by field name.
 * Each draw context instance carries a CGContext and world and device sizes, while the colour
 * tables are static fields filled once during type initialisation, so every instance shares them.
 * GetColor and GetGCColor both try blank and fixed names first, then parse "RGB r g b" strings,
 * then look in their own table. They fall back to yellow and to black respectively. GetGCColor
 * also stores each parsed RGB colour in its shared table, so later calls reuse it.
 */
using System;
using CoreGraphics;
using System.Collections;
using AppKit;
using ZenleRex.TaxEngine2021;

namespace ZenleRex.Graphics
{
	/// <summary>
	/// Holds the drawing context and world/device sizes for form drawing, and maps colour names to
	/// NSColor or CGColor.
	/// </summary>
	public class TaxFormMacDrawContext : TaxFormDrawContext
	{
		public TaxFormMacDrawContext ()
		{
		}
		/// <summary>
		/// Starts as null: neither the constructor nor any other code in this class sets or reads
		/// it, so callers must assign it themselves.
		/// </summary>
		public CGContext context;

		/// <summary>
		/// These four sizes default to 0 and are only stored here; no code in this class converts
		/// world units to device units.
		/// </summary>
		public float WorldWidth;

		public float WorldHeight;

		public float DeviceWidth;

		public float DeviceHeight;

		/// <summary>
		/// _inputNSColor uses calibrated RGB and _inputColor uses device RGB, so the same
		/// components can render slightly differently in the two.
		/// </summary>
		public static NSColor _inputNSColor = NSColor.FromCalibratedRgba (1f, 0.96862745f, 0.5294118f, 1f);
		/// <summary>
		/// Like _inputColor these use device RGB, while the tables for GetColor use calibrated RGB;
		/// being internal, they are reachable only from this assembly.
		/// </summary>
		internal static NSColor _lightBlueNSColor = NSColor.FromDeviceRgba (0.50980395f, 0.78431374f, 1f, 1f);
		internal static NSColor _blueNSColor = NSColor.FromDeviceRgba (0.21568628f, 0.39215687f, 1f, 1f);
		/// <summary>
		/// Gets its own device RGB colour space, separate from the one each CGColorTable read
		/// creates for its entries.
		/// </summary>
		public static CGColor _inputColor = new CGColor (CGColorSpace.CreateDeviceRGB (), new nfloat[]{ 1f, 0.96862745f, 0.5294118f, 1f });

        /// <summary>
        /// Each table getter builds a new Hashtable, so these fields capture one instance per type,
        /// shared by every draw context.
        /// </summary>
        private static Hashtable _nsColors = NSColorTable;

        /// <summary>
        /// GetGCColor adds parsed RGB strings to this shared table, so it grows with each distinct
        /// RGB name.
        /// </summary>
        private static Hashtable _cgColors = CGColorTable;

        /// <summary>
        /// Keys must stay unique: a duplicate Hashtable.Add throws during static initialisation and
        /// breaks the whole type. GetColor checks its fixed names and RGB strings before this
        /// table, so those checks win over entries here.
        /// </summary>
        private static Hashtable NSColorTable
        {
            // Each get allocates a new Hashtable with new NSColor objects, so reading this
            // property directly gives a separate copy; changes made to that copy never reach
            // _nsColors.
            get
            {
                Hashtable hashtable = new Hashtable();
                // Every entry is calibrated RGB with alpha 1, the same colour space GetColor uses
                // in its switch and RGB branch, so table colours and parsed colours render
                // consistently.
                hashtable.Add("Labels_Background", AppKit.NSColor.FromCalibratedRgba(0.9607843f, 0.9607843f, 0.9607843f, 1f));
                hashtable.Add("Page_Background", AppKit.NSColor.FromCalibratedRgba(0.91764706f, 0.91764706f, 0.95686275f, 1f));
                hashtable.Add("DarkCrimson", AppKit.NSColor.FromCalibratedRgba(0.74509805f, 0f, 0.21176471f, 1f));
                hashtable.Add("Entry_Background", AppKit.NSColor.FromCalibratedRgba(0.9764706f, 0.94509804f, 0.5647059f, 1f));
                hashtable.Add("Frame_Background", AppKit.NSColor.FromCalibratedRgba(0.1254902f, 0.47058824f, 0.72156864f, 1f));
                hashtable.Add("LightSteelBlue", AppKit.NSColor.FromCalibratedRgba(0.39215687f, 0.49019608f, 0.7254902f, 1f));
                hashtable.Add("BlanchedAlmond", AppKit.NSColor.FromCalibratedRgba(0.6156863f, 0.68235296f, 0.8235294f, 1f));
                hashtable.Add("GainsBoro", AppKit.NSColor.FromCalibratedRgba(0.92156863f, 0.93333334f, 0.9647059f, 1f));
                // Same components as Frame_Background, and as SteelBlue in CGColorTable and
                // GetColor's switch; changing one of these does not change the others.
                hashtable.Add("CornFlowerBlue", AppKit.NSColor.FromCalibratedRgba(0.1254902f, 0.47058824f, 0.72156864f, 1f));
                hashtable.Add("Frame_Background2", AppKit.NSColor.FromCalibratedRgba(0.9098039f, 0.9411765f, 0.972549f, 1f));
                hashtable.Add("Crimson", AppKit.NSColor.FromCalibratedRgba(0.88235295f, 0f, 0.18039216f, 1f));
                hashtable.Add("PaleGoldenRod", AppKit.NSColor.FromCalibratedRgba(0.92156863f, 0.9254902f, 0.9254902f, 1f));
                hashtable.Add("DarkGray", AppKit.NSColor.FromCalibratedRgba(0.827451f, 0.8235294f, 0.8235294f, 1f));
                hashtable.Add("Alice_Blue", AppKit.NSColor.FromCalibratedRgba(0.92941177f, 0.9607843f, 0.98039216f, 1f));
                hashtable.Add("Honeydew", AppKit.NSColor.FromCalibratedRgba(0.85882354f, 0.9137255f, 0.8666667f, 1f));
                hashtable.Add("Lightyellow", AppKit.NSColor.FromCalibratedRgba(1f, 0.92941177f, 0.5294118f, 1f));
                hashtable.Add("Cornflower", AppKit.NSColor.FromCalibratedRgba(0.5372549f, 0.654902f, 0.8235294f, 1f));
                return hashtable;
            }
        }

        /// <summary>
        /// Device RGB, with one colour space shared by all entries. This table also holds Teal,
        /// WhiteSmoke, MintCream and others that GetColor handles in its switch instead of its
        /// table. Keys must stay unique, as in NSColorTable.
        /// </summary>
        private static Hashtable CGColorTable
        {
            get
            {
                // One colour space is created per get and shared by every entry built in that
                // call; the next get makes a fresh one.
                CGColorSpace deviceRGB = CGColorSpace.CreateDeviceRGB();
                Hashtable hashtable = new Hashtable();
                hashtable.Add("Labels_Background", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.9607843f,
                        0.9607843f,
                        0.9607843f,
                        1f
                    }));
                hashtable.Add("Page_Background", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.91764706f,
                        0.91764706f,
                        0.95686275f,
                        1f
                    }));
                hashtable.Add("DarkCrimson", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.74509805f,
                        0f,
                        0.21176471f,
                        1f
                    }));
                hashtable.Add("Entry_Background", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.9764706f,
                        0.94509804f,
                        0.5647059f,
                        1f
                    }));
                hashtable.Add("Frame_Background", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.1254902f,
                        0.47058824f,
                        0.72156864f,
                        1f
                    }));
                hashtable.Add("LightSteelBlue", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.39215687f,
                        0.49019608f,
                        0.7254902f,
                        1f
                    }));
                hashtable.Add("BlanchedAlmond", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.6156863f,
                        0.68235296f,
                        0.8235294f,
                        1f
                    }));
                hashtable.Add("GainsBoro", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.92156863f,
                        0.93333334f,
                        0.9647059f,
                        1f
                    }));
                hashtable.Add("CornFlowerBlue", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.1254902f,
                        0.47058824f,
                        0.72156864f,
                        1f
                    }));
                hashtable.Add("Frame_Background2", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.9098039f,
                        0.9411765f,
                        0.972549f,
                        1f
                    }));
                hashtable.Add("Crimson", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.88235295f,
                        0f,
                        0.18039216f,
                        1f
                    }));
                hashtable.Add("PaleGoldenRod", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.92156863f,
                        0.9254902f,
                        0.9254902f,
                        1f
                    }));
                hashtable.Add("DarkGray", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.827451f,
                        0.8235294f,
                        0.8235294f,
                        1f
                    }));
                hashtable.Add("Alice_Blue", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.92941177f,
                        0.9607843f,
                        0.98039216f,
                        1f
                    }));
                hashtable.Add("Honeydew", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.85882354f,
                        0.9137255f,
                        0.8666667f,
                        1f
                    }));
                hashtable.Add("Lightyellow", new CGColor(deviceRGB, new nfloat[]
                    {
                        1f,
                        0.92941177f,
                        0.5294118f,
                        1f
                    }));
                hashtable.Add("Cornflower", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.5372549f,
                        0.654902f,
                        0.8235294f,
                        1f
                    }));
                // Teal through PowderBlue repeat the components used in GetColor's switch, but in
                // device RGB instead of calibrated RGB, so the NSColor and CGColor for one name
                // can differ slightly.
                hashtable.Add("Teal", new CGColor(deviceRGB, new nfloat[]
                    {
                        0f,
                        0.5882353f,
                        0.5294118f,
                        1f
                    }));
                hashtable.Add("WhiteSmoke", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.99607843f,
                        0.9098039f,
                        0.87058824f,
                        1f
                    }));
                hashtable.Add("MintCream", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.8980392f,
                        0.95686275f,
                        0.9529412f,
                        1f
                    }));
                hashtable.Add("Lavender", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.91764706f,
                        0.91764706f,
                        0.93333334f,
                        1f
                    }));
                hashtable.Add("SteelBlue", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.1254902f,
                        0.47058824f,
                        0.72156864f,
                        1f
                    }));
                hashtable.Add("PowderBlue", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.8784314f,
                        0.8901961f,
                        0.9490196f,
                        1f
                    }));
                // GetColor maps Red and NavajoWhite to the system NSColor.Red and
                // NSColor.LightGray instead, so these entries need not match the NSColor side;
                // NavajoWhite here is a gray of 0.9176 in each channel.
                hashtable.Add("Red", new CGColor(deviceRGB, new nfloat[]
                    {
                        1f,
                        0f,
                        0f,
                        1f
                    }));
                hashtable.Add("NavajoWhite", new CGColor(deviceRGB, new nfloat[]
                    {
                        0.91764706f,
                        0.91764706f,
                        0.91764706f,
                        1f
                    }));
                return hashtable;
            }
        }
		/// <summary>
		/// Resolution order: blank or "Black", then fixed names, then "RGB r g b", then the table,
		/// then yellow. Name matching is case-sensitive.
		/// </summary>
		public NSColor GetColor(string colorName)
		{
            // IsNullOrWhiteSpace is tested first, so a null name returns black instead of throwing
            // on the Equals call.
            if (string.IsNullOrWhiteSpace(colorName) || colorName.Equals("Black"))
            {
                return NSColor.Black;
            }
            if (colorName.Equals("White"))
            {
                return NSColor.White;
            }
            // This takes precedence over the "Honeydew" entry in NSColorTable, which has different
            // components.
            if (colorName.Equals("Honeydew"))
            {
                return NSColor.FromCalibratedRgba(0.85882354f, 0.94509804f, 0.8f, 1f);
            }
            // Each listed case returns, so the RGB parse and the table lookup below run only for
            // names this switch does not list.
            switch (colorName)
            {
            // Maps to the system light gray rather than to custom components.
            case "NavajoWhite":
                return NSColor.LightGray;
            case "Black":
                return NSColor.Black;
            case "Lavender":
                return NSColor.FromCalibratedRgba(0.91764706f, 0.91764706f, 0.93333334f, 1f);
            case "Teal":
                return NSColor.FromCalibratedRgba(0f, 0.5882353f, 0.5294118f, 1f);
            case "White":
                return NSColor.White;
            case "Red":
                return NSColor.Red;
            case "WhiteSmoke":
                return NSColor.FromCalibratedRgba(0.99607843f, 0.9098039f, 0.87058824f, 1f);
            case "MintCream":
                return NSColor.FromCalibratedRgba(0.8980392f, 0.95686275f, 0.9529412f, 1f);
            case "SteelBlue":
                return NSColor.FromCalibratedRgba(0.1254902f, 0.47058824f, 0.72156864f, 1f);
            case "PowderBlue":
                return NSColor.FromCalibratedRgba(0.8784314f, 0.8901961f, 0.9490196f, 1f);
            }
            // Expects "RGB" plus three space-separated integers, each divided by 255: "RGB 255 128
            // 0" gives about (1, 0.502, 0). Values are not range-checked. Too few parts, extra
            // spaces or non-integers throw, and the name then falls through to the table lookup.
            if (colorName.StartsWith("RGB"))
            {
                try
                {
                    // parts[0] is not examined and anything after parts[3] is ignored, so "RGB 10
                    // 20 30 40" parses as (10, 20, 30) divided by 255.
                    string[] parts = colorName.Split(new char[]
                        {
                            ' '
                        });
                    float red = (float)Convert.ToInt32(parts[1]) / 255f;
                    float green = (float)Convert.ToInt32(parts[2]) / 255f;
                    float blue = (float)Convert.ToInt32(parts[3]) / 255f;
                    return NSColor.FromCalibratedRgba(red, green, blue, 1f);
                }
                catch (Exception)
                {
                }
            }

            // ContainsKey comes before the indexer; a Hashtable indexer returns null for a missing
            // key, and the null check below covers a key stored with a null value.
            if (_nsColors.ContainsKey(colorName))
            {
                NSColor nSColor = (NSColor)_nsColors[colorName];
                if (nSColor != null)
                {
                    return nSColor;
                }
            }
            // Unknown names and unparsable RGB strings end here.
            return NSColor.Yellow;
		}

		/// <summary>
		/// Unlike GetColor, unknown names resolve to black, and there is no fixed-name switch, so a
		/// name must be in CGColorTable to get its colour.
		/// </summary>
		public CGColor GetGCColor(string colorName)
		{
            // Same blank and Black/White handling as GetColor, but the colours come from
            // TaxComponentWinCollection, not from AppKit.
            if (string.IsNullOrWhiteSpace(colorName) || colorName.Equals("Black"))
            {
                return TaxComponentWinCollection.BLACK_cl;
            }
            if (colorName.Equals("White"))
            {
                return TaxComponentWinCollection.WHITE_cl;
            }
            if (colorName == "Black")
            {
                return TaxComponentWinCollection.BLACK_cl;
            }
            if (colorName == "White")
            {
                return TaxComponentWinCollection.WHITE_cl;
            }
            if (colorName.StartsWith("RGB"))
            {
                try
                {
                    // A parsed RGB string is reused from the cache, so repeated lookups return the
                    // same CGColor instance.
                    if (_cgColors.ContainsKey(colorName))
                    {
                        CGColor cGColor = (CGColor)_cgColors[colorName];
                        if (cGColor != null)
                        {
                            return cGColor;
                        }
                    }
                    // Parsing matches GetColor: parts 1 to 3 are each divided by 255, so "RGB 0
                    // 128 255" gives about (0, 0.502, 1).
                    string[] parts = colorName.Split(new char[]
                        {
                            ' '
                        });
                    float red = (float)Convert.ToInt32(parts[1]) / 255f;
                    float green = (float)Convert.ToInt32(parts[2]) / 255f;
                    float blue = (float)Convert.ToInt32(parts[3]) / 255f;
                    // Each parsed colour gets a new device RGB colour space of its own, not the
                    // one shared by the table's entries.
                    CGColor cGColor2 = new CGColor(CGColorSpace.CreateDeviceRGB(), new nfloat[]
                        {
                            red,
                            green,
                            blue,
                            1f
                        });
                    // The ContainsKey check above keeps this Add from meeting an existing key.
                    _cgColors.Add(colorName, cGColor2);
                    return cGColor2;
                }
                catch (Exception)
                {
                }
            }
            // Also reached when an RGB string fails to parse.
            if (_cgColors.ContainsKey(colorName))
            {
                CGColor cGColor3 = (CGColor)_cgColors[colorName];
                if (cGColor3 != null)
                {
                    return cGColor3;
                }
            }
            // Unknown names and unparsable RGB strings not in the table return the same BLACK_cl
            // as blank input, so callers cannot tell a missing name from an explicit Black.
            return TaxComponentWinCollection.BLACK_cl;
		}

		private bool isPrinting;

		/// <summary>
		/// Plain backing-field property: setting it changes no colour or size in this class.
		/// </summary>
		public bool IsPrinting {
			get {
				return this.isPrinting;
			}
			set {
				this.isPrinting = value;
			}
		}
	}

	/// <summary>
	/// Point with float coordinates.
	/// </summary>
	public struct STPointF
    {
		public float X;

		public float Y;

		public STPointF (float x, float y)
		{
			this.X = x;
			this.Y = y;
		}

		/// <summary>
		/// The int casts truncate toward zero: (2.7, -1.7) becomes (2, -1).
		/// </summary>
		public STPoint PT {
			get {return new STPoint ((int)this.X, (int)this.Y);}
		}
	}


	/// <summary>
	/// Integer point; STPointF.PT produces one by truncating each coordinate.
	/// </summary>
	public struct STPoint
    {
		public int X;

		public int Y;

		public STPoint (int x, int y)
		{
			this.X = x;
			this.Y = y;
		}
	}


	/// <summary>
	/// Width and height are stored as given, with no sign check, so negative sizes pass through
	/// unchanged.
	/// </summary>
	public struct STSize
    {
		public int Width;

		public int Height;

		public STSize (int width, int height)
		{
			this.Width = width;
			this.Height = height;
		}
	}

	/// <summary>
	/// Form serialiser keyed by field name. Each typed Write has a matching Read for the same type.
	/// </summary>
	public abstract class TaxFormWriterReader
    {
		/// <summary>
		/// The class has no fields, so any stream or buffer state belongs to the subclasses.
		/// </summary>
		public TaxFormWriterReader ()
        {
		}

		/// <summary>
		/// The id is a byte, from 0 to 255, whereas GetNewFormId returns an int, so a caller
		/// passing that result here must narrow it with a cast.
		/// </summary>
		public abstract void NewForm (byte id);
		public abstract void EndForm ();

		public abstract void StartHeader ();

		public abstract void EndHeader ();

		/// <summary>
		/// Overload resolution picks the Write from the argument's static type: 3 binds to the int
		/// overload and 1.5f to the float one, so the value must be read back with ReadInt or
		/// ReadFloat to match.
		/// </summary>
		public abstract void Write (string name, string val);

		public abstract void Write (string name, float val);

		public abstract void Write (string name, int val);

		public abstract void Write (string name, STPoint val);

		public abstract void Write (string name, STPointF val);

		/// <summary>
		/// An integer literal such as 5 binds to the int overload, not this one; only a byte-typed
		/// argument or an explicit (byte) cast reaches it, and ReadByte must then be used to read
		/// it back.
		/// </summary>
		public abstract void Write (string name, byte val);

		public abstract int GetNewFormId (string name);

		public abstract string ReadString (string name);

		public abstract float ReadFloat (string name);

		public abstract int ReadInt (string name);

		public abstract STPoint ReadPoint (string name);

		public abstract STPointF ReadPointF (string name);

		public abstract byte ReadByte (string name);

		/// <summary>
		/// Declared separately from Close, so each subclass decides whether Close also flushes;
		/// callers that need buffered data written can call Flush first.
		/// </summary>
		public abstract void Flush ();

		public abstract void Close ();
	}
}
