/*
 * Exercises the main window's interactive parts. These are the filter dialog and its criteria, the
 * delivery-period list and period dialog, the delivery-document command, column-aligned panel
 * layout, and the clock and blink timers. Each dialog is answered through Okno.ZDialogami by a
 * responder that fills fields and calls the dialog's OK or Cancel handler. Results are read from
 * the grid's DataView, so they reflect the filtered view.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sirius;
using Xunit;

namespace KalkulacjeCen.Tests
{
	public class OknoTests
	{
		/// <summary>
		/// Builds the text lOkres is expected to show, both ends in dd-MM-yyyy.
		/// </summary>
		static string Okres(DateTime od, DateTime @do)
		{
			return "od " + od.ToString("dd-MM-yyyy") + " do " + @do.ToString("dd-MM-yyyy");
		}

		[Fact]
		public void FilterKeepsMatchingRowsAndNoFilterBringsAllBack()
		{
			// Sets two parameter names to NULL, and gives B2 a description containing % and [ ],
			// which are special in DataView LIKE patterns; the filter below must still match that
			// text.
			Baza.Przygotuj("ALTER TABLE tw_Parametr ALTER COLUMN twp_NazwaCeny4 DROP NOT NULL, ALTER COLUMN twp_Nazwa2 DROP NOT NULL;"
				+ " UPDATE tw_Parametr SET twp_NazwaCeny4 = NULL, twp_Nazwa2 = NULL; UPDATE tw__Towar SET tw_Opis = 'rabat 5% [promocja]' WHERE tw_Id = 2");
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				// The symbol filter "b" keeps only B2, so matching ignores case; the details then
				// follow B2, whose delivery price is 16,00.
				Okno.ZDialogami(() => Okno.Klik(f, "RbFilterClick"), Okno.Dialog<frmFilter>(d => { d.txtSymbol.Text = "b"; Okno.Klik(d, "CmdOKClick"); }));
				Assert.Equal(new[] { "B2" }, Okno.Kolumna(f, "w_Symbol"));
				Assert.Equal("16,00", Okno.Pole(f, "txtCDNettoView").Text);
				Okno.Klik(f, "RbNoFilterClick");
				Assert.Equal(new[] { "A1", "B2", "F6" }, Okno.Kolumna(f, "w_Symbol"));
				Assert.True(Okno.Pole(f, "rbNoFilter").Checked);
				Okno.ZDialogami(() => Okno.Klik(f, "RbFilterClick"), Okno.Dialog<frmFilter>(d => { d.txtOpis.Text = "5% [promocja]"; Okno.Klik(d, "CmdOKClick"); }));
				Assert.Equal(new[] { "B2" }, Okno.Kolumna(f, "w_Symbol"));
			}
		}

		[Fact]
		public void FilterCriteria_CustomFieldStockAndMarginCompareAndCancelClearsTheFilter()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				Okno.ZDialogami(() => Okno.Klik(f, "RbFilterClick"), Okno.Dialog<frmFilter>(d =>
				{
					Assert.Equal(new[] { "Kolor", "Kraj" }, d.cmbPoleWlasne.Items.Cast<object>().Select(o => o.ToString()));
					// Index 1 picks the custom field Kraj, and the value PL keeps only A1.
					d.cmbPoleWlasne.SelectedIndex = 1;
					d.txtPoleWlasne.Text = "PL";
					Okno.Klik(d, "CmdOKClick");
				}));
				Assert.Equal(new[] { "A1" }, Okno.Kolumna(f, "w_Symbol"));
				Okno.ZDialogami(() => Okno.Klik(f, "RbFilterClick"), Okno.Dialog<frmFilter>(d =>
				{
					// The reopened dialog still holds the earlier entries, so each previous
					// criterion is cleared before a new one is set.
					d.txtPoleWlasne.Text = "";
					d.cmbStan.SelectedIndex = 1;
					d.txtStan.Text = "4";
					Okno.Klik(d, "CmdOKClick");
				}));
				Assert.Equal(new[] { "A1", "B2" }, Okno.Kolumna(f, "w_Symbol"));
				Okno.ZDialogami(() => Okno.Klik(f, "RbFilterClick"), Okno.Dialog<frmFilter>(d =>
				{
					d.txtStan.Text = "";
					// Both margin criteria must hold: of A1 (40; 25), B2 (36; 20) and F6 (33,33;
					// 20) only B2 passes.
					d.cmbMarza1.SelectedIndex = 3;
					d.txtMarza1.Text = "36";
					d.cmbMarzaKartotekowa.SelectedIndex = 2;
					d.txtMarzaKartotekowa.Text = "25";
					Okno.Klik(d, "CmdOKClick");
				}));
				Assert.Equal(new[] { "B2" }, Okno.Kolumna(f, "w_Symbol"));
				// Cancel removes the filter altogether, bringing back all three rows.
				Okno.ZDialogami(() => Okno.Klik(f, "RbFilterClick"), Okno.Dialog<frmFilter>(d => Okno.Klik(d, "CmdCancelClick")));
				Assert.Equal(new[] { "A1", "B2", "F6" }, Okno.Kolumna(f, "w_Symbol"));
			}
		}

		[Fact]
		public void FixedPeriodItemsSetDatesAndLabelAndTheCheckboxSwitchesModes()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				ComboBox okres = Okno.Pole(f, "cmbDataDostawy");
				// Quarter start is derived from the month, for example May: (5 − 1) / 3 * 3 + 1 =
				// 4, April; the week runs from Sunday (DayOfWeek 0) to the next Sunday.
				DateTime d = DateTime.Today, miesiac = new DateTime(d.Year, d.Month, 1), kwartal = new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1);
				DateTime tydzien = d.AddDays(-(int)d.DayOfWeek);
				string[] oczekiwane =
				{
					Okres(d, d), Okres(tydzien, tydzien.AddDays(7)), Okres(miesiac, miesiac.AddMonths(1).AddDays(-1)),
					Okres(kwartal, kwartal.AddMonths(3).AddDays(-1)), Okres(new DateTime(d.Year, 1, 1), new DateTime(d.Year, 12, 31)),
					Okres(d.AddDays(-7), d), Okres(d.AddDays(-30), d)
				};
				// Walking the items downward makes every assignment a change of index, ending on
				// index 0.
				for (int i = oczekiwane.Length - 1; i >= 0; i--)
				{
					okres.SelectedIndex = i;
					Assert.Equal(oczekiwane[i], Okno.Pole(f, "lOkres").Text);
				}

				CheckBox dostawy = Okno.Pole(f, "checkDataDostawy");
				// Turning the checkbox off disables the period list, and listed rows then carry no
				// delivery date.
				dostawy.Checked = false;
				Assert.False(okres.Enabled);
				Okno.Pobierz(f);
				Assert.Equal(new[] { "", "", "" }, Okno.Kolumna(f, "w_DataDostawy"));
				dostawy.Checked = true;
				Assert.True(okres.Enabled);
				Okno.Pobierz(f);
				Assert.Equal(3, Okno.Kolumna(f, "w_DataDostawy").Count(s => s.Length > 0));
			}
		}

		[Fact]
		public void Okres_AnyMonthAndAnyPeriodComeFromTheDialogAndCancelKeepsThePeriod()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				ComboBox okres = Okno.Pole(f, "cmbDataDostawy");
				// Index 5 is chosen first so that 7 is a change. Index 7 opens frmOkres with only
				// dtpOd shown and widens 10 February 2024 to that whole month, ending on the 29th.
				okres.SelectedIndex = 5;
				Okno.ZDialogami(() => okres.SelectedIndex = 7, Okno.Dialog<frmOkres>(d =>
				{
					Assert.False(d.dtpDo.Visible);
					d.dtpOd.Value = new DateTime(2024, 2, 10);
					Okno.Klik(d, "CmdOKClick");
				}));
				Assert.Equal("od 01-02-2024 do 29-02-2024", Okno.Pole(f, "lOkres").Text);

				DateTime od = DateTime.Today.AddDays(-50);
				// Index 8 opens the dialog preset with the previous end date and takes both dates;
				// this wider period lists a second A1 row.
				Okno.ZDialogami(() => okres.SelectedIndex = 8, Okno.Dialog<frmOkres>(d =>
				{
					Assert.Equal(new DateTime(2024, 2, 29), d.dtpDo.Value.Date);
					d.dtpOd.Value = od;
					d.dtpDo.Value = DateTime.Today;
					Okno.Klik(d, "CmdOKClick");
				}));
				Assert.Equal(Okres(od, DateTime.Today), Okno.Pole(f, "lOkres").Text);
				Assert.Equal(new[] { "A1", "A1", "B2", "F6" }, Okno.Pobierz(f));

				// Cancelling leaves the combo on index 8 and the label unchanged.
				Okno.ZDialogami(() => okres.SelectedIndex = 7, Okno.Dialog<frmOkres>(d => Okno.Klik(d, "CmdCancelClick")));
				Assert.Equal(8, okres.SelectedIndex);
				Assert.Equal(Okres(od, DateTime.Today), Okno.Pole(f, "lOkres").Text);
			}
		}

		[Fact]
		public void ShowDeliveryDocumentAsksSferaForTheRowsDocument()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				Assert.True(Okno.Pole(f, "cmdPokazDokDostawy").Enabled);
				// The command's request is read from the console, so Console.Out is swapped and
				// restored in finally even if the click throws.
				TextWriter konsola = Console.Out;
				StringWriter sw = new StringWriter();
				Console.SetOut(sw);
				try
				{
					Okno.Klik(f, "CmdPokazDokDostawyClick");
				}
				finally
				{
					Console.SetOut(konsola);
				}
				Assert.Equal("Sfera: wyświetlenie dokumentu 11", sw.ToString().Trim());
			}
		}

		[Fact]
		public void PanelFieldsFollowGridColumnsAfterWidthChangeAndResizeClockAndBlink()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				GridView g = Okno.Pole(f, "myResultGrid");
				Control.ControlCollection panel = ((Panel)Okno.Pole(f, "myPanel")).Controls;
				// Gives a column's left edge: grid Left plus the widths of every column before it
				// in display order.
				Func<string, int> x = n => g.Left + g.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().TakeWhile(c => c.MappingName != n).Sum(c => c.Width);
				Action zgodne = () =>
				{
					Assert.Equal(x("w_CenaDostawy"), panel["txtCDNettoView"].Left);
					Assert.Equal(x("w_Cena2"), panel["txtC2NettoEdit"].Left);
					Assert.Equal(g.TableStyles[0].GridColumnStyles["w_Cena2"].Width, panel["cmdC2Zapisz"].Width);
					Assert.Equal(x("w_CenaKartotekowa"), panel["txtCKMarzaView"].Left);
				};
				zgodne();
				int przed = panel["txtC2NettoEdit"].Left;
				// Widening Symbol by 40 shifts later panel fields by exactly 40, with no resize
				// needed.
				g.TableStyles[0].GridColumnStyles["w_Symbol"].Width += 40;
				Assert.Equal(przed + 40, panel["txtC2NettoEdit"].Left);
				zgodne();
				// After Cena2 is set to 120 and the form resized, FrmMainResizeEnd must realign
				// fields and the save button width.
				g.TableStyles[0].GridColumnStyles["w_Cena2"].Width = 120;
				f.Size = new System.Drawing.Size(1200, 600);
				Okno.Wywolaj(f, "FrmMainResizeEnd", f, EventArgs.Empty);
				zgodne();

				Okno.Wywolaj(f, "MyTimeTick", null, null);
				Assert.Equal(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), Okno.Pole(f, "lDataCzas").Text);
				Button pobierz = Okno.Pole(f, "cmdPobierzTowary");
				System.Drawing.Color kolor = pobierz.ForeColor;
				// Each MyColorTimeTick toggles the Pobierz button's fore colour between Red and
				// its starting colour.
				Okno.Wywolaj(f, "MyColorTimeTick", null, null);
				Assert.Equal(System.Drawing.Color.Red, pobierz.ForeColor);
				Okno.Wywolaj(f, "MyColorTimeTick", null, null);
				Assert.Equal(kolor, pobierz.ForeColor);
			}
		}
	}
}
