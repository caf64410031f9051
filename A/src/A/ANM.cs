using System;
using System.Globalization;
using System.Linq;
using ZenleRex.TaxEngine2021;

namespace A
{
	/// <summary>
	/// The country lists of the T1135 tables (FEarnedIncome's country column): S in English, C in the
	/// names of the running language; each entry starts with the three-letter code the return stores.
	/// </summary>
	internal static class ANM
	{
		public static readonly string[] S = Countries(r => r.EnglishName);
		public static readonly string[] C = Countries(r => r.DisplayName);
		// The claim limits: ClaimTransferOptimizer caps each pair of claim amounts at N, B and W, AQ its
		// three amounts too (its annual mode caps the refunds at D, T and O, which no part holds apart).
		public const double N = TaxGlobalContants.MedicalExpAtt, B = TaxGlobalContants.MedicalExpMov, W = TaxGlobalContants.MedicalExpVan, D = N, T = B, O = W;

		private static string[] Countries(Func<RegionInfo, string> name)
		{
			return CultureInfo.GetCultures(CultureTypes.SpecificCultures).Select(c => { try { return new RegionInfo(c.Name); } catch (ArgumentException) { return null; } })
				.Where(r => r != null && r.ThreeLetterISORegionName.Length == 3).Select(r => r.ThreeLetterISORegionName + " " + name(r)).Distinct().OrderBy(s => s).ToArray();
		}
	}
}
