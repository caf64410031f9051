namespace A
{
	public partial class GX
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment. All startup work is in FJ.
		/// </summary>
		[System.STAThread]
		static void Main(string[] args) => FJ(args);
	}
}
