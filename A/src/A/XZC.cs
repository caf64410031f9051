namespace A
{
	/// <summary>
	/// The section of the return GX shows on its XK page (GX.YB): each member selects the section
	/// named by the same hidden string YB compares, WZ any other name. Q is the section's caption
	/// (GX puts it in QA), T() clears the selection, D says the captions are French.
	/// </summary>
	public class XZC
	{
		public bool D;
		public string Q = "";
		public bool V;

		public void WZ(bool show, string name) { V = show; Q = show ? name : ""; }
		public void T() { WZ(false, null); }
		public void O(bool b) { WZ(b, KE.K(16992)); }
		public void QZ(bool b) { WZ(b, KE.K(104819)); }
		public void LZ(bool b) { WZ(b, KE.K(104723)); }
		public void MZ(bool b) { WZ(b, KE.K(190390)); }
		public void GZ(bool b) { WZ(b, KE.K(190375)); }
		public void UZ(bool b) { WZ(b, KE.K(104808)); }
		public void R(bool b) { WZ(b, KE.K(104764)); }
		public void FZ(bool b) { WZ(b, KE.K(190401)); }
		public void JZ(bool b) { WZ(b, KE.K(190366)); }
		public void XZ(bool b) { WZ(b, KE.K(190408)); }
		public void BZ(bool b) { WZ(b, KE.K(13984)); }
		public void AZ(bool b) { WZ(b, KE.K(104803)); }
		public void C(bool b) { WZ(b, KE.K(104735)); }
		public void KZ(bool b) { WZ(b, KE.K(104790)); }
		public void P(bool b) { WZ(b, KE.K(104728)); }
		public void E(bool b) { WZ(b, KE.K(104753)); }
		public void S(bool b) { WZ(b, KE.K(104742)); }
		public void VZ(bool b) { WZ(b, KE.K(104773)); }
	}
}
