using System.Collections;
using System.Drawing;
using PdfSharp.Drawing;

namespace A
{
    /// <summary>
    /// Element of a form page. AQ() is its type code in the draw file and its layer in ICX.Draw. It draws only in
    /// its language EB (or in both). RB keeps it out of the page's own item list on save; TL false drops it on load.
    /// </summary>
    public abstract class KSX
    {
        public const byte MF = 3, KF = 5, VF = 12, ZF = 13, CU = 14, HU = 15, OU = 18;
        public TaxFormLanguage EB = TaxFormLanguage.BothFormLanguages;
        public string VW = "";
        public bool RB;
        public bool TL = true;

        public abstract byte AQ();

        protected bool NQ(ZSX V) { return EB == TaxFormLanguage.BothFormLanguages || EB == V.K; }

        /// <summary>Draws on screen.</summary>
        public virtual void OG(ZSX V) { OG(V, 0, 0); }
        public virtual void OG(ZSX V, int Z, int K) { }
        /// <summary>Draws at a pixel offset (printing).</summary>
        public virtual void RG(ZSX V, int Z, int K) { OG(V, Z, K); }
        /// <summary>Draws into a PDF page.</summary>
        public virtual void VQ(ZSX V, int Z, int K) { }

        public virtual void BG(RSX V)
        {
            V.N("lang", (int)EB);
            V.N("color", VW);
        }

        public virtual void WG(RSX V)
        {
            EB = (TaxFormLanguage)V.O("lang");
            VW = V.W("color");
        }
    }

    /// <summary>Layers of ICX.DrawAt: VSX first, USX next, QSX last.</summary>
    public abstract class VSX : KSX { }
    public abstract class USX : KSX { }
    public abstract class QSX : KSX { }

    /// <summary>Frame from LZ to JZ: BZ rounded corners of radius WZ, line width DZ. WSX draws it.</summary>
    public class MCX : KSX
    {
        public ESX LZ, JZ;
        public bool BZ;
        public int WZ;
        public float DZ = 1.0f;
        public override byte AQ() { return MF; }

        public override void BG(RSX V)
        {
            base.BG(V);
            V.N("x1", LZ.V); V.N("y1", LZ.Z); V.N("x2", JZ.V); V.N("y2", JZ.Z);
            V.N("round", BZ); V.N("radius", WZ); V.N("width", DZ);
        }

        public override void WG(RSX V)
        {
            base.WG(V);
            LZ = new ESX(V.O("x1"), V.O("y1"));
            JZ = new ESX(V.O("x2"), V.O("y2"));
            BZ = V.B("round"); WZ = V.O("radius"); DZ = V.D("width");
        }
    }

    /// <summary>Text GK at T, FK units high, bold BK, in family NK.</summary>
    public class FSX : KSX
    {
        public HSX T;
        public string GK = "";
        public float FK = 8.0f;
        public bool BK;
        public string NK = "Arial";

        public FSX() { }

        public FSX(HSX V, string Z, float K, bool A, string M, TaxFormLanguage U)
        {
            T = V; GK = Z; FK = K; EB = U;
            BK = A || M.IndexOf("bold") != -1;
            if (M.IndexOf("times") != -1)
                NK = "Times New Roman";
        }

        public FSX(HSX V, string Z, bool K, TaxFormLanguage A)
        {
            T = V; GK = Z; BK = K; EB = A;
        }

        public override byte AQ() { return 4; }

        /// <summary>A copy for another page.</summary>
        public FSX YG() { return (FSX)MemberwiseClone(); }

        public override void OG(ZSX V, int Z, int K)
        {
            OSX g = (OSX)V;
            if (!NQ(V) || g.W == null)
                return;
            using (Font font = new Font(NK, FK * V.Z, BK ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(g.VZ(Color.Black, VW)))
                g.W.DrawString(GK, font, brush, T.V * V.V + Z, T.Z * V.Z + K);
        }

        public override void VQ(ZSX V, int Z, int K)
        {
            OSX g = (OSX)V;
            if (!NQ(V) || g.T == null)
                return;
            XFont font = new XFont(NK, FK * V.Z, BK ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            g.T.DrawString(GK, font, new XSolidBrush(XColor.FromArgb(g.VZ(Color.Black, VW).ToArgb())), T.V * V.V + Z, T.Z * V.Z + K, XStringFormats.TopLeft);
        }

        public override void BG(RSX V)
        {
            base.BG(V);
            V.N("x", T.V); V.N("y", T.Z); V.N("text", GK); V.N("size", FK); V.N("bold", BK); V.N("font", NK);
        }

        public override void WG(RSX V)
        {
            base.WG(V);
            T = new HSX(V.D("x"), V.D("y"));
            GK = V.W("text"); FK = V.D("size"); BK = V.B("bold"); NK = V.W("font");
        }
    }

    /// <summary>
    /// Field linked to the return's data: column PL of table OL, row ZD. VD is the page it lies on, UD the data it
    /// shows, ZK its value after ML().
    /// </summary>
    public abstract class SSX : KSX
    {
        public string OL = "", PL = "";
        public int ZD, VD;
        public TaxEngineManager UD;
        public object ZK;

        /// <summary>Reads the value again from UD.</summary>
        public virtual void ML()
        {
            try { ZK = UD == null ? null : UD.GetData(OL, PL, ZD); }
            catch (System.Exception) { ZK = null; }
        }

        public void ML(TaxEngineManager V)
        {
            UD = V;
            ML();
        }

        /// <summary>Forgets the value.</summary>
        public virtual void BL() { ZK = null; }

        public override void BG(RSX V)
        {
            base.BG(V);
            V.N("table", OL); V.N("column", PL); V.N("row", ZD);
        }

        public override void WG(RSX V)
        {
            base.WG(V);
            OL = V.W("table"); PL = V.W("column"); ZD = V.O("row");
        }
    }

    /// <summary>
    /// Boxed field from LZ to JZ (D wide, W high): QL paints the box, filled with OSX.M when RW is M.G. KU, set for
    /// a print run, paints it white. PM cells RA apart for comb fields (TSX).
    /// </summary>
    public class OCX : SSX
    {
        public enum N { C }
        public enum M { G }
        public static bool KU;
        public ESX LZ, JZ;
        public int PM = 9, RA = 2, QK;
        public M RW;
        protected float HK = 1.0f, EK = 1.0f;

        public OCX() { }

        public OCX(ESX V, ESX Z, string K, int A)
        {
            LZ = V; JZ = Z; PL = K; QK = A;
        }

        protected int D { get { return JZ.V - LZ.V; } }
        protected int W { get { return JZ.Z - LZ.Z; } }

        public override byte AQ() { return 11; }

        public override void OG(ZSX V, int Z, int K) { ZL(V, Z, K, false); }
        public override void RG(ZSX V, int Z, int K) { ZL(V, Z, K, KU); }

        private void ZL(ZSX V, int Z, int K, bool A)
        {
            OSX g = (OSX)V;
            if (!NQ(V) || g.W == null)
                return;
            HK = V.V;
            EK = V.Z;
            Point p = new Point((int)(LZ.V * HK) + Z, (int)(LZ.Z * EK) + K);
            QL(g.W, p, A);
            if (ZK != null)
                using (Font font = new Font("Arial", W * EK * 0.7f, GraphicsUnit.Pixel))
                    g.W.DrawString(ZK.ToString(), font, Brushes.Black, new RectangleF(p.X, p.Y, D * HK, W * EK), new StringFormat { Alignment = StringAlignment.Far });
        }

        protected virtual void QL(Graphics V, Point Z, bool K)
        {
            using (Brush brush = new SolidBrush(RW == M.G && !K ? OSX.M : Color.White))
                V.FillRectangle(brush, Z.X, Z.Y, D * HK, W * EK);
            V.DrawRectangle(Pens.Black, Z.X, Z.Y, D * HK, W * EK);
        }

        public override void VQ(ZSX V, int Z, int K)
        {
            OSX g = (OSX)V;
            if (!NQ(V) || g.T == null)
                return;
            g.T.DrawRectangle(g.O, LZ.V * V.V + Z, LZ.Z * V.Z + K, D * V.V, W * V.Z);
            if (ZK != null)
                g.T.DrawString(ZK.ToString(), new XFont("Arial", W * V.Z * 0.7), XBrushes.Black, new XRect(LZ.V * V.V + Z, LZ.Z * V.Z + K, D * V.V, W * V.Z), XStringFormats.CenterRight);
        }

        public override void BG(RSX V)
        {
            base.BG(V);
            V.N("x1", LZ.V); V.N("y1", LZ.Z); V.N("x2", JZ.V); V.N("y2", JZ.Z);
            V.N("cells", PM); V.N("gap", RA); V.N("style", (int)RW); V.N("kind", QK);
        }

        public override void WG(RSX V)
        {
            base.WG(V);
            LZ = new ESX(V.O("x1"), V.O("y1"));
            JZ = new ESX(V.O("x2"), V.O("y2"));
            PM = V.O("cells"); RA = V.O("gap"); RW = (M)V.O("style"); QK = V.O("kind");
        }
    }

    /// <summary>Element repeated on every page after the first (layer OU); YG copies it for another page.</summary>
    public class GSX : KSX
    {
        public override byte AQ() { return OU; }
        public GSX YG() { return (GSX)MemberwiseClone(); }
    }

    /// <summary>
    /// Group of items (BJ) stored inside it in the draw file. Read back, they join the page as well, marked RB so
    /// that the page does not save them twice.
    /// </summary>
    public class PCX : KSX
    {
        public ArrayList BJ = new ArrayList();
        public override byte AQ() { return 21; }

        public override void BG(RSX V)
        {
            base.BG(V);
            V.N("count", BJ.Count);
            foreach (KSX item in BJ)
            {
                V.M(item.AQ());
                item.BG(V);
                V.U();
            }
        }

        public void WG(TaxEngineManager V, int Z, SCX K, string A, ICX M, ref int U)
        {
            WG(K);
            int count = K.O("count");
            for (int i = 0; i < count; i++)
            {
                KSX item = M.ReadItem(V, Z, K, A, ref U, ref i);
                if (item != null)
                {
                    item.RB = true;
                    BJ.Add(item);
                }
            }
        }
    }

    // Element types of the draw file that the page makes through its factory methods (ICX.MZ ... ICX.TZ).
    public class FCX : FSX { }
    public class NCX : QSX { public override byte AQ() { return KF; } }
    public class DCX : VSX { public override byte AQ() { return CU; } }
    public class UCX : USX { public override byte AQ() { return HU; } }
    public class JCX : SSX { public override byte AQ() { return 6; } }
    public class GCX : SSX { public override byte AQ() { return 7; } }
    public class ACX : SSX { public override byte AQ() { return 8; } }
    public class XCX : SSX { public override byte AQ() { return 9; } }
    public class RCX : SSX { public override byte AQ() { return 10; } }
    public class QCX : OCX { }
    public class BCX : OCX { public override byte AQ() { return 16; } }
    public class WCX : SSX { public override byte AQ() { return 17; } }
    public class YSX : SSX { public override byte AQ() { return 19; } }
}
