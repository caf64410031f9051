namespace A {
    /// <summary>
    /// One entry of the Québec tax file (FO.M lists them, FO.P shows one, ZO enters it): V its kind, Z its row, or the
    /// rows of the load log.
    /// </summary>
    public class MO {
        public AO V; public object Z;
        public MO(AO kind, object data) { V = kind; Z = data; }
    }
    /// <summary>
    /// Kind of a Québec tax-file entry (MO.V).
    /// </summary>
    public enum AO { A, B, C, D, E, K, L, M, N, O, P, Q, R, S, T, U, V, W, Z, AZ, FZ, KZ, MZ, UZ, VZ }
}
