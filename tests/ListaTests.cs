/*
 * Opens the main window over freshly seeded data and checks its list. The checks cover which
 * filter lists are filled and preselected from the settings record, and which grid columns and
 * panel fields appear. They also cover what each listing mode returns, how the warehouse, group
 * and feature choices narrow it, and how the key handler moves the current row. Each test reseeds
 * through Baza.Przygotuj, optionally with extra SQL, and then reaches the form only through Okno's
 * reflection helpers. The private field and handler names used here must therefore exist on
 * frmMain.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sirius;
using Xunit;

namespace KalkulacjeCen.Tests
{
	public class ListaTests
	{
		/// <summary>
		/// Lists the grid's columns in display order as MappingName=HeaderText; w_Id comes out as
		/// "w_Id=" because its header is empty.
		/// </summary>
		static string[] Kolumny(frmMain f)
		{
			GridView g = Okno.Pole(f, "myResultGrid");
			return g.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName + "=" + c.HeaderText).ToArray();
		}

		[Fact]
		public void ListsAreFilledWithSavedIdsSelectedAndGridAndPanelFollowParameters()
		{
			// The appended values complete the settings row from adr_Skrytka to adr_NrLokalu; the
			// first three line up with the stored ids 2, 2 and 1 expected as selections below.
			Baza.Przygotuj(Baza.Ustawienia + "'2', '2', '1', '9', '1', '1', '5', '5', '1')");
			using (frmMain f = Okno.Otworz())
			{
				ComboBox mag = Okno.Pole(f, "cmbMagazyn"), grupa = Okno.Pole(f, "cmbGrupa"), cecha = Okno.Pole(f, "cmbCecha");
				Assert.Equal(new[] { "[dowolny]", "A - Główny", "B - Drugi" }, mag.Items.Cast<object>().Select(o => o.ToString()));
				Assert.Equal(new[] { "[dowolna]", "G1", "G2" }, grupa.Items.Cast<object>().Select(o => o.ToString()));
				// Compares the stored ids of the selected items rather than their positions in the
				// lists.
				Assert.Equal(new[] { 2, 2, 1 }, new[] { mag, grupa, cecha }.Select(c => ((ComboItem)c.SelectedItem).Value));
				Assert.Equal(new[] { "w_Id=", "w_Symbol=Symbol", "w_Nazwa=Nazwa", "w_DataDostawy=Data dostawy", "w_Stan=Stan", "w_CenaDostawy=Cena dostawy",
					"w_Cena1=Detal", "w_Cena3=Spec", "w_CenaKartotekowa=Cena kartotekowa" }, Kolumny(f));
				Panel p = Okno.Pole(f, "myPanel");
				Assert.True(p.Visible);
				// The panel has edit boxes only for price columns present in the grid: Cena1 and
				// Cena3 are shown, so txtC1 and txtC3 exist while 2 and 4 do not.
				Assert.Equal(new[] { true, false, true, false }, new[] { 1, 2, 3, 4 }.Select(i => p.Controls.ContainsKey("txtC" + i + "NettoEdit")));
				ComboBox cena = Okno.Pole(f, "cmbCena");
				Assert.Equal(new[] { "cenę kartotekową", "cenę 'Detal'", "cenę 'Spec'" }, cena.Items.Cast<object>().Select(o => o.ToString()));
			}
		}

		[Fact]
		public void DeliveryModeListsDeliveriesOfThePeriodAndProductModeListsStock()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				// With the delivery-date checkbox on, as it starts, rows come from the selected
				// period and Stan differs from stock mode: A1 shows 10,0000 here but 15,0000
				// below.
				Assert.Equal(new[] { "A1", "B2", "F6" }, Okno.Pobierz(f));
				Assert.Equal(new[] { "6", "16", "24" }, Okno.Kolumna(f, "w_CenaDostawy"));
				Assert.Equal(new[] { "10,0000", "4,5000", "3,0000" }, Okno.Kolumna(f, "w_Stan"));
				Assert.Equal(new[] { "40", "36", "33,33" }, Okno.Kolumna(f, "w_Marza1"));
				// These fit margin = (price − delivery price) / price, for example A1 card price
				// 8,00 over delivery 6,00: (8 − 6) / 8 = 25.
				Assert.Equal(new[] { "25", "20", "20" }, Okno.Kolumna(f, "w_MarzaKartotekowa"));

				((CheckBox)Okno.Pole(f, "checkDataDostawy")).Checked = false;
				Assert.False(((ComboBox)Okno.Pole(f, "cmbDataDostawy")).Enabled);
				Assert.Equal(new[] { "A1", "B2", "F6" }, Okno.Pobierz(f));
				Assert.Equal(new[] { "15,0000", "4,5000", "3,0000" }, Okno.Kolumna(f, "w_Stan"));
				Assert.Equal(new[] { "", "", "" }, Okno.Kolumna(f, "w_DataDostawy"));
				// Without the period the delivery date is empty on every row and w_Marza2 reads
				// 100 for each of them.
				Assert.Equal(new[] { "100", "100", "100" }, Okno.Kolumna(f, "w_Marza2"));
			}
		}

		[Fact]
		public void DetailsOfTheSelectedRowAndKeysMoveTheCurrentRow()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				GridView g = Okno.Pole(f, "myResultGrid");
				// Setting CurrentRowIndex changes the row, and DoEvents processes pending messages
				// before the detail fields are read.
				g.CurrentRowIndex = 0;
				Application.DoEvents();
				Assert.Equal(new[] { "23", "", "S1", "PZ 11", "Dostawca Jeden", "6,00", "1,38", "7,38", "8,00", "25,00" },
					new[] { "txtStawkaVAT", "txtPKWIU", "txtSWW", "txtDokumentDostawy", "txtDostawca", "txtCDNettoView", "txtCDVATView", "txtCDBruttoView", "txtCKNettoEdit", "txtCKMarzaEdit" }
						.Select(n => (string)Okno.Pole(f, n).Text));
				// Row 0 has an empty txtPKWIU shown in red; after moving to row 1 the colour is no
				// longer red, so it follows the current row.
				Assert.Equal(Color.Red, Okno.Pole(f, "txtPKWIU").BackColor);
				Panel p = Okno.Pole(f, "myPanel");
				Assert.Equal("12,30", p.Controls["txtC1BruttoEdit"].Text);

				// Keys reach FrmMainKeyDown by direct call: Down and Up step one row, End and Home
				// jump to the last and first rows.
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.Down));
				Application.DoEvents();
				Assert.Equal(1, g.CurrentRowIndex);
				Assert.Equal("16,00", Okno.Pole(f, "txtCDNettoView").Text);
				Assert.NotEqual(Color.Red, Okno.Pole(f, "txtPKWIU").BackColor);
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.End));
				Assert.Equal(2, g.CurrentRowIndex);
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.Up));
				Assert.Equal(1, g.CurrentRowIndex);
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.Home));
				Assert.Equal(0, g.CurrentRowIndex);
			}
		}

		[Fact]
		public void PobierzFilters_WarehouseGroupFeatureKindsAndBlockedFlags()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				ComboBox mag = Okno.Pole(f, "cmbMagazyn"), grupa = Okno.Pole(f, "cmbGrupa"), cecha = Okno.Pole(f, "cmbCecha");
				// Index 0 is the any-warehouse entry; A1 then appears twice and a 9,0000 stock
				// shows up, while index 2 alone leaves just A1.
				mag.SelectedIndex = 0;
				Assert.Equal(new[] { "A1", "A1", "B2", "F6" }, Okno.Pobierz(f));
				Assert.Contains("9,0000", Okno.Kolumna(f, "w_Stan"));
				mag.SelectedIndex = 2;
				Assert.Equal(new[] { "A1" }, Okno.Pobierz(f));
				mag.SelectedIndex = 1;
				grupa.SelectedIndex = 2;
				Assert.Equal(new[] { "F6" }, Okno.Pobierz(f));
				grupa.SelectedIndex = 0;
				cecha.SelectedIndex = 1;
				Assert.Equal(new[] { "A1", "F6" }, Okno.Pobierz(f));
			}
			// The later blocks reseed with other settings values; in stock mode they list C3 and
			// D4, then E5 alone, rows the default settings leave out.
			Baza.Przygotuj(Baza.Ustawienia + "'1', '0', '0', '6', '3', '1', '7', '7', '1')");
			using (frmMain f = Okno.Otworz())
			{
				((CheckBox)Okno.Pole(f, "checkDataDostawy")).Checked = false;
				Assert.Equal(new[] { "C3", "D4" }, Okno.Pobierz(f));
			}
			Baza.Przygotuj(Baza.Ustawienia + "'1', '0', '0', '1', '2', '1', '7', '7', '1')");
			using (frmMain f = Okno.Otworz())
			{
				((CheckBox)Okno.Pole(f, "checkDataDostawy")).Checked = false;
				Assert.Equal(new[] { "E5" }, Okno.Pobierz(f));
			}
		}

		[Fact]
		public void PageKeys_MoveTwentyRowsAndStopAtTheEnds()
		{
			// Adds 47 products X01 to X47 with ids 101 to 147, each with a price row and a stock
			// row, so the stock list holds 3 + 47 = 50 rows.
			Baza.Przygotuj("INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_IdVatSp, tw_IdVatZak) SELECT 100 + i, 'X' || lpad(i::text, 2, '0'), 1, 1 FROM generate_series(1, 47) i;"
				+ " INSERT INTO tw_Cena (tc_IdTowar) SELECT 100 + i FROM generate_series(1, 47) i; INSERT INTO tw_Stan SELECT 100 + i, 1, 1 FROM generate_series(1, 47) i");
			using (frmMain f = Okno.Otworz())
			{
				((CheckBox)Okno.Pole(f, "checkDataDostawy")).Checked = false;
				Assert.Equal(50, Okno.Pobierz(f).Count);
				GridView g = Okno.Pole(f, "myResultGrid");
				g.CurrentRowIndex = 26;
				// PageDown moves 20 rows, 26 → 46, then stops at the last index 49; PageUp gives
				// 49 → 29 and clamps 12 → 0.
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.PageDown));
				Assert.Equal(46, g.CurrentRowIndex);
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.PageDown));
				Assert.Equal(49, g.CurrentRowIndex);
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.PageUp));
				Assert.Equal(29, g.CurrentRowIndex);
				g.CurrentRowIndex = 12;
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.PageUp));
				Assert.Equal(0, g.CurrentRowIndex);
				// After the RowFilter the view holds 30 rows, so PageDown from 12 (12 + 20 = 32)
				// clamps to 29; the limit comes from the filtered view, not the table.
				g.dataView.RowFilter = "w_Id < 128";
				g.CurrentRowIndex = 12;
				Okno.Wywolaj(f, "FrmMainKeyDown", f, new KeyEventArgs(Keys.PageDown));
				Assert.Equal(29, g.CurrentRowIndex);
			}
		}
	}
}
