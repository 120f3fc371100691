/*
 * Drives the main window's export command through its save dialog twice and reads the written
 * workbook back. The first export targets a path under an ordinary file and is expected to throw
 * InvalidOperationException. The second writes a temp file, and its message box text is collected.
 * The sheet is then checked for ten headers, one row per listed row and a stock total formula.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace KalkulacjeCen.Tests
{
	public class EksportTests
	{
		[Fact]
		public void ExportWritesHeadersOneRowPerListedRowAndTotals()
		{
			Baza.Przygotuj();
			// nieKatalog is created as an empty file, so a path beneath it cannot be a directory;
			// the first export attempt depends on that.
			string plik = Path.Combine(Path.GetTempPath(), "kalkulacje_eksport.xlsx"), nieKatalog = Path.Combine(Path.GetTempPath(), "kalkulacje_plik");
			File.Delete(plik);
			File.WriteAllText(nieKatalog, "");
			// Builds a responder for Okno.ZDialogami that claims only a form whose type is named
			// DialogForm, types the name into its one plain editable combo box and presses Save.
			Func<string, Func<Form, bool>> zapisz = nazwa => d =>
			{
				if (d.GetType().Name != "DialogForm")
					return false;
				d.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = nazwa;
				d.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
				return true;
			};
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				Assert.Throws<InvalidOperationException>(() => Okno.ZDialogami(() => Okno.Klik(f, "CmdExportClick"), zapisz(Path.Combine(nieKatalog, "eksport.xlsx"))));
				List<string> teksty = new List<string>();
				Okno.ZDialogami(() => Okno.Klik(f, "CmdExportClick"), zapisz(plik), Okno.Komunikat(DialogResult.OK, teksty));
				Assert.Equal(new[] { "Eksport do pliku XLSX: Eksport został wykonany poprawnie." }, teksty);
			}
			using (ExcelPackage p = new ExcelPackage(new FileInfo(plik)))
			{
				ExcelWorksheet s = p.Workbook.Worksheets["KalkulacjeCen"];
				Assert.Equal(new[] { "Symbol", "Nazwa", "J.m.", "Data dostawy", "Stan", "Cena dostawy", "Detal", "Hurt", "Spec", "Cena kartotekowa" },
					Enumerable.Range(1, 10).Select(k => s.Cells[1, k].Text));
				Assert.Null(s.Cells[1, 11].Value);
				// Rows 2 to 4 hold the three listed rows in grid order and row 5 stays empty, so
				// the total in row 6 sums E2:E4.
				Assert.Equal(new[] { "A1", "B2", "F6", "" }, Enumerable.Range(2, 4).Select(w => s.Cells[w, 1].Text));
				Assert.Equal("Beta", s.Cells[3, 2].Text);
				Assert.Equal("SUM(E2:E4)", s.Cells[6, 5].Formula);
				s.Calculate();
				// Calculate evaluates the formula, so Value becomes 10 + 4.5 + 3 = 17.5, the
				// delivery-mode Stan values of A1, B2 and F6.
				Assert.Equal(17.5, System.Convert.ToDouble(s.Cells[6, 5].Value));
			}
		}
	}
}
