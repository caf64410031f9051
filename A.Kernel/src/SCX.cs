using System.IO;

namespace A
{
    /// <summary>
    /// Writer and reader of a page's draw file. Each value carries a name; Q/L open and close the header, M/U an item.
    /// </summary>
    public abstract class RSX
    {
        public virtual void Q() { }
        public virtual void L() { }
        public virtual void U() { }
        public abstract void M(byte V);
        public abstract void N(string V, string Z);
        public abstract void N(string V, int Z);
        public abstract void N(string V, float Z);
        public abstract void N(string V, bool Z);
        public abstract string W(string V);
        public abstract int O(string V);
        public abstract float D(string V);
        public abstract byte T(string V);
        public abstract bool B(string V);
        public abstract void K();
        public abstract void A();
    }

    /// <summary>Binary draw file: values in write order, names not stored.</summary>
    public class SCX : RSX
    {
        private BinaryWriter w;
        private BinaryReader r;
        public SCX(BinaryWriter V) { w = V; }
        public SCX(BinaryReader V) { r = V; }
        public override void M(byte V) { w.Write(V); }
        public override void N(string V, string Z) { w.Write(Z ?? ""); }
        public override void N(string V, int Z) { w.Write(Z); }
        public override void N(string V, float Z) { w.Write(Z); }
        public override void N(string V, bool Z) { w.Write(Z); }
        public override string W(string V) { return r.ReadString(); }
        public override int O(string V) { return r.ReadInt32(); }
        public override float D(string V) { return r.ReadSingle(); }
        public override byte T(string V) { return r.ReadByte(); }
        public override bool B(string V) { return r.ReadBoolean(); }
        public override void K() { w.Flush(); }
        public override void A() { if (w != null) w.Close(); else r.Close(); }
    }
}
