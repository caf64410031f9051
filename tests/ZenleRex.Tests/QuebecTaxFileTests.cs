extern alias prog;
using System.Data;
using Xunit;
using prog::A;
using prog::ZenleRex.TDF;
using prog::ZenleRex.TDF_SOAP;

namespace ZenleRex.Tests
{
    public class QuebecTaxFileTests
    {
        // As DocPreview builds it: every table holds one row, its numbers at zero.
        private static TDFDataRep NewTaxFile()
        {
            TDFDataRep file = new TDFDataRep();
            foreach (DataTable table in file.Tables)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn column in table.Columns)
                    if (column.DataType == typeof(double)) row[column] = 0d; else if (column.DataType == typeof(int)) row[column] = 0;
                table.Rows.Add(row);
            }
            return file;
        }

        [Fact]
        public void The_RL1_slips_of_the_downloaded_file_fill_one_row_each_and_are_listed_for_import()
        {
            TDFDataRep file = NewTaxFile();
            DossierFiscal dossier = new DossierFiscal { Releves1 = new[] {
                new Releve1 { NomEmetteur = "Employeur A", A_RevenuEmploi = "52000.5", E_ImpotQue = "n/a" },
                new Releve1 { NomEmetteur = "Employeur B", A_RevenuEmploi = "1200", E_ImpotQue = "150" } } };
            new DossierFiscalConverter().ConvertDossierFiscal(dossier, file);

            Assert.Equal(2, file.RL1.Rows.Count);
            TDFDataRep.XI first = (TDFDataRep.XI)file.RL1.Rows[0], second = (TDFDataRep.XI)file.RL1.Rows[1];
            Assert.Equal(1, first.A);
            Assert.Equal("Employeur A", first.L);
            Assert.Equal(52000.5, first.W);
            // An amount that does not parse leaves the box at zero.
            Assert.Equal(0, first.E);
            Assert.Equal("Employeur B", second.U);
            Assert.Equal(1200, second.W);
            Assert.Equal(150, second.E);

            // FO lists the loaded slips for the import (the tables' empty first rows are not loaded).
            var slips = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(FO.M(file).Values, e => e.V == AO.Z));
            Assert.Equal(new object[] { first, second }, slips.ConvertAll(e => e.Z));
        }

        [Fact]
        public void A_section_that_cannot_be_converted_reaches_the_caller_as_an_error()
        {
            // Tables without their first row, which each section reuses for its first slip.
            DossierFiscal dossier = new DossierFiscal { Releves1 = new[] { new Releve1 { NomEmetteur = "Employeur A" } } };
            Assert.ThrowsAny<System.Exception>(() => new DossierFiscalConverter().ConvertDossierFiscal(dossier, new TDFDataRep()));
        }

        [Fact]
        public void An_RL24_slip_without_children_does_not_stop_the_import_of_the_later_slips()
        {
            TDFDataRep file = NewTaxFile();
            DossierFiscal dossier = new DossierFiscal {
                Releves24 = new[] { new Releve24 { NomEmetteur = "Garderie A" } },
                Releves25 = new[] { new Releve25 { NomEmetteur = "Assureur B" } } };
            new DossierFiscalConverter().ConvertDossierFiscal(dossier, file);

            Assert.Equal("Garderie A", ((TDFDataRep.TI)file.RL24.Rows[0]).Q);
            Assert.Equal("Assureur B", ((TDFDataRep.II)file.RL25.Rows[0]).Q);
        }
    }
}
