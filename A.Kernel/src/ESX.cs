namespace A
{
    /// <summary>Point in whole form units (frames, fields).</summary>
    public struct ESX
    {
        public int V, Z;
        public ESX(int V, int Z) { this.V = V; this.Z = Z; }
    }

    /// <summary>Point in fractional form units (text).</summary>
    public struct HSX
    {
        public float V, Z;
        public HSX(float V, float Z) { this.V = V; this.Z = Z; }
    }
}
