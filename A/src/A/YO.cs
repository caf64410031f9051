namespace A {
    /// <summary>
    /// Kind of one downloaded tax-data item (TaxDataItem.Type): CO.U picks it per slip or table, TaxDataImporter
    /// enters the item by it.
    /// </summary>
    public enum YO { A, B, C, D, E, K, L, M, N, O, P, Q, R, S, T, U, V, W, Z, AZ, BZ, CZ, DZ, EZ, FZ, GZ, HZ, IZ, JZ, KZ, LZ, MZ, OZ, PZ, QZ, RZ, SZ, TZ, UZ, VZ, WZ, XZ, YZ }
}
