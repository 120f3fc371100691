/*
 * Checks the price panel and price writes of frmMain against the test database. Each test prepares
 * data with Baza.Przygotuj, opens the form, loads the list, then passes handler names to
 * Okno.Wywolaj and Okno.Klik and compares panel texts, grid columns and tw_Cena rows. The numbers
 * show the rules in use. The first product has 23% VAT, the panel and grid margin is profit over
 * net from a base of 6, and tw_Cena profit, markup and margin are measured from the card price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KalkulacjeCen.Tests
{
	public class CenyTests
	{
		static void Wpisz(frmMain f, Control c, string tekst)
		{
			// Imitates a user edit, with Enter before the new text and Leave after it, which is
			// when the other boxes of that level are filled.
			Okno.Wywolaj(f, "TxtEnter", c, EventArgs.Empty);
			c.Text = tekst;
			Okno.Wywolaj(f, "TxtLeave", c, EventArgs.Empty);
		}

		static string[] Teksty(frmMain f, params string[] nazwy)
		{
			Control.ControlCollection panel = ((Panel)Okno.Pole(f, "myPanel")).Controls;
			return nazwy.Select(n => panel[n].Text).ToArray();
		}

		static string Ceny(string kolumny)
		{
			// string_agg joins each tw_Cena row's columns with '|' and the rows with a space in
			// tc_IdTowar order. So StartsWith checks the first product alone and Equal checks
			// every row. The values come back with four decimals and a dot.
			return (string)Baza.Wartosc("SELECT string_agg(concat_ws('|', " + kolumny + "), ' ' ORDER BY tc_IdTowar) FROM tw_Cena");
		}

		[Fact]
		public void LeavingAnEditBoxFillsTheOtherFourEnterGoesOnAndOnlyNumbersAreTaken()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				Control.ControlCollection panel = ((Panel)Okno.Pole(f, "myPanel")).Controls;
				Wpisz(f, panel["txtCKNettoEdit"], "10");
				// Net 10 at 23% gives VAT 2,30 and gross 12,30. Profit 4 and margin 40 (4 of 10)
				// imply the base of 6 that the later cases share.
				Assert.Equal(new[] { "10,00", "2,30", "12,30", "4,00", "40,00" }, Teksty(f, "txtCKNettoEdit", "txtCKVATEdit", "txtCKBruttoEdit", "txtCKZyskEdit", "txtCKMarzaEdit"));
				Wpisz(f, panel["txtC1MarzaEdit"], "50");
				// Margin 50 on base 6 works back to net 12 (6 of 12), then VAT 2,76, gross 14,76
				// and profit 6.
				Assert.Equal(new[] { "12,00", "2,76", "14,76", "6,00", "50,00" }, Teksty(f, "txtC1NettoEdit", "txtC1VATEdit", "txtC1BruttoEdit", "txtC1ZyskEdit", "txtC1MarzaEdit"));

				Okno.Wywolaj(f, "TxtKeyDown", panel["txtC1MarzaEdit"], new KeyEventArgs(Keys.Return));
				// Return moves focus down to the same column of the next level, not to the next
				// box in the row.
				Assert.Same(panel["txtC2MarzaEdit"], f.ActiveControl);

				panel["txtC1MarzaEdit"].Text = "12";
				KeyPressEventArgs litera = new KeyPressEventArgs('a'), kropka = new KeyPressEventArgs('.'), cyfra = new KeyPressEventArgs('7');
				foreach (KeyPressEventArgs e in new[] { litera, kropka, cyfra })
					Okno.Wywolaj(f, "TxtKeyPress", panel["txtC1MarzaEdit"], e);
				// On "12" a letter is rejected, while a dot passes but arrives as a comma.
				Assert.Equal(new[] { true, false, false }, new[] { litera.Handled, kropka.Handled, cyfra.Handled });
				Assert.Equal(',', kropka.KeyChar);
			}
		}

		[Fact]
		public void EditFormulas_VatGrossAndProfitBoxesGiveNetMarginAndTheRest()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				Control.ControlCollection panel = ((Panel)Okno.Pole(f, "myPanel")).Controls;
				Wpisz(f, panel["txtCKVATEdit"], "4,6");
				// VAT 4,6 / 0,23 gives net 20, then gross 24,60, profit 14 and margin 70. In the
				// next case gross 36,9 / 1,23 gives net 30.
				Assert.Equal(new[] { "20,00", "4,60", "24,60", "14,00", "70,00" }, Teksty(f, "txtCKNettoEdit", "txtCKVATEdit", "txtCKBruttoEdit", "txtCKZyskEdit", "txtCKMarzaEdit"));
				Wpisz(f, panel["txtCKBruttoEdit"], "36,9");
				Assert.Equal(new[] { "30,00", "6,90", "36,90", "24,00", "80,00" }, Teksty(f, "txtCKNettoEdit", "txtCKVATEdit", "txtCKBruttoEdit", "txtCKZyskEdit", "txtCKMarzaEdit"));
				Wpisz(f, panel["txtC2ZyskEdit"], "2");
				// Profit 2 on base 6 gives net 8 and margin 25 (2 of 8).
				Assert.Equal(new[] { "8,00", "1,84", "9,84", "2,00", "25,00" }, Teksty(f, "txtC2NettoEdit", "txtC2VATEdit", "txtC2BruttoEdit", "txtC2ZyskEdit", "txtC2MarzaEdit"));
				Wpisz(f, panel["txtC2VATEdit"], "");
				// Clearing one box clears all five boxes of the level.
				Assert.Equal(new[] { "", "", "", "", "" }, Teksty(f, "txtC2NettoEdit", "txtC2VATEdit", "txtC2BruttoEdit", "txtC2ZyskEdit", "txtC2MarzaEdit"));
			}
		}

		[Fact]
		public void ChangingTheCardPriceWritesTwCenaAndTheRow()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				Okno.Pole(f, "txtCKNettoEdit").Text = "9,00";
				List<string> teksty = new List<string>();
				Okno.ZDialogami(() => Okno.Klik(f, "CmdCKZmienClick"), Okno.Komunikat(DialogResult.Yes, teksty));
				Assert.Equal(new[] { "Towar: A1: Zmienić cenę kartotekową i zapisać wszystkie ceny dotyczące tego towaru?" }, teksty);
				// Level 1 at net 10 over card price 9 stores profit 1, markup 11,11 (1 of 9) and
				// margin 10 (1 of 10).
				Assert.StartsWith("9.0000|1.0000|11.1100|10.0000|0.0000|0.0000|0.0000|-9.0000|-100.0000|-900.0000 ",
					Ceny("tc_CenaNetto0, tc_Zysk1, tc_Narzut1, tc_Marza1, tc_Zysk2, tc_Narzut2, tc_Marza2, tc_Zysk3, tc_Narzut3, tc_Marza3, tc_Zysk4"));
				Assert.Equal(new[] { "9", "20", "30" }, Okno.Kolumna(f, "w_CenaKartotekowa"));
				// The grid margin uses the base of 6 instead: (9 - 6) / 9 = 33,33.
				Assert.Equal("33,33", Okno.Kolumna(f, "w_MarzaKartotekowa")[0]);
				Assert.Equal("9,00", Okno.Pole(f, "txtCKNettoView").Text);
			}
		}

		[Fact]
		public void SavingOneLevelAndAllLevelsWritesTwCenaAndTheRow()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				Control.ControlCollection panel = ((Panel)Okno.Pole(f, "myPanel")).Controls;
				panel["txtC1NettoEdit"].Text = "12,00";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdCenyZapiszClick", panel["cmdC1Zapisz"]), Okno.Komunikat(DialogResult.Yes));
				// Stored profit 4 and markup 50 come from card price 8. The grid's w_Marza1 of 50
				// comes from base 6: (12 - 6) / 12.
				Assert.StartsWith("12.0000|14.7600|4.0000|50.0000|33.3300 ", Ceny("tc_CenaNetto1, tc_CenaBrutto1, tc_Zysk1, tc_Narzut1, tc_Marza1"));
				Assert.Equal(new[] { "12", "14,76", "50" }, new[] { "w_Cena1", "w_Cena1b", "w_Marza1" }.Select(k => Okno.Kolumna(f, k)[0]));

				panel["txtC2NettoEdit"].Text = "11,00";
				panel["txtC3NettoEdit"].Text = "10,00";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdCenyWszystkieZapiszClick", panel["cmdZapiszWszystkie"]), Okno.Komunikat(DialogResult.Yes));
				Assert.StartsWith("12.0000|14.7600|11.0000|13.5300|10.0000|12.3000|2.0000 ", Ceny("tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_CenaNetto3, tc_CenaBrutto3, tc_Zysk3"));
				Assert.Equal(new[] { "12", "11", "10" }, new[] { "w_Cena1", "w_Cena2", "w_Cena3" }.Select(k => Okno.Kolumna(f, k)[0]));
			}
		}

		[Fact]
		public void BulkChangeByPercentUpOnCardPriceAndByAmountDownOnALevel()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				ComboBox typ = Okno.Pole(f, "cmbTyp"), operacja = Okno.Pole(f, "cmbOperacja"), cena = Okno.Pole(f, "cmbCena");
				TextBox wartosc = Okno.Pole(f, "txtWartosc");
				typ.SelectedIndex = 1;
				operacja.SelectedIndex = 1;
				cena.SelectedIndex = 0;
				wartosc.Text = "10";
				List<string> teksty = new List<string>();
				Okno.ZDialogami(() => Okno.Klik(f, "CmdZmienClick"), Okno.Komunikat(DialogResult.Yes, teksty));
				Assert.Equal(new[] { "Zbiorcza zmiana cen: Zmienić cenę kartotekową dla wszystkich wybranych towarów?" }, teksty);
				// Type 1 with operation 1 raises by percent. The three listed rows go from 8, 20
				// and 30 to 8,8, 22 and 33, while the other products keep 40, 4 and 1.
				Assert.Equal("8.8000 22.0000 40.0000 4.0000 1.0000 33.0000", Ceny("tc_CenaNetto0"));
				Assert.Equal(new[] { "8,8", "22", "33" }, Okno.Kolumna(f, "w_CenaKartotekowa"));

				typ.SelectedIndex = 0;
				operacja.SelectedIndex = 0;
				cena.SelectedIndex = 2;
				wartosc.Text = "1";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdZmienClick"), Okno.Komunikat(DialogResult.Yes));
				// Lowering level 2 by 1 recomputes gross at each product's own rate: 8 × 1,23 =
				// 9,84, 21 × 1,22 = 25,62, 32 × 1,08 = 34,56.
				Assert.Equal("8.0000|9.8400 21.0000|25.6200 45.0000|55.3500 4.5000|5.5400 1.5000|1.8500 32.0000|34.5600", Ceny("tc_CenaNetto2, tc_CenaBrutto2"));
				Assert.Equal(new[] { "8", "21", "32" }, Okno.Kolumna(f, "w_Cena2"));
			}
		}

		[Fact]
		public void BulkChange_RepeatedRowsOfOneProductChangeItOnce()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				((ComboBox)Okno.Pole(f, "cmbMagazyn")).SelectedIndex = 0;
				Assert.Equal(new[] { "A1", "A1", "B2", "F6" }, Okno.Pobierz(f));
				((ComboBox)Okno.Pole(f, "cmbTyp")).SelectedIndex = 1;
				((ComboBox)Okno.Pole(f, "cmbOperacja")).SelectedIndex = 1;
				Okno.Pole(f, "txtWartosc").Text = "10";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdZmienClick"), Okno.Komunikat(DialogResult.Yes));
				Assert.StartsWith("8.8000 22.0000 ", Ceny("tc_CenaNetto0"));
				// A1 appears twice but is raised once, from 8 to 8,8 rather than 9,68, and both of
				// its rows show the new price.
				Assert.Equal(new[] { "8,8", "8,8", "22", "33" }, Okno.Kolumna(f, "w_CenaKartotekowa"));
			}
		}

		[Fact]
		public void GrossMode_GridShowsGrossMarginsOnGrossAndSavesNetFromGross()
		{
			Baza.Przygotuj(Baza.Ustawienia + "'1', '0', '0', '9', '1', '2', '7', '7', '1')");
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				// In gross mode w_Cena1 holds gross and w_Cena1b net, and the margin is taken on
				// gross: (12,30 - 6) / 12,30 = 51,22.
				Assert.Equal(new[] { "12,3", "10", "51,22" }, new[] { "w_Cena1", "w_Cena1b", "w_Marza1" }.Select(k => Okno.Kolumna(f, k)[0]));
				Assert.Equal(new[] { "10,00", "12,30" }, Teksty(f, "txtC1NettoEdit", "txtC1BruttoEdit"));
				Control.ControlCollection panel = ((Panel)Okno.Pole(f, "myPanel")).Controls;
				panel["txtC1BruttoEdit"].Text = "24,60";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdCenyZapiszClick", panel["cmdC1Zapisz"]), Okno.Komunikat(DialogResult.Yes));
				Assert.StartsWith("20.0000|24.6000 ", Ceny("tc_CenaNetto1, tc_CenaBrutto1"));

				((ComboBox)Okno.Pole(f, "cmbTyp")).SelectedIndex = 1;
				((ComboBox)Okno.Pole(f, "cmbOperacja")).SelectedIndex = 1;
				((ComboBox)Okno.Pole(f, "cmbCena")).SelectedIndex = 1;
				Okno.Pole(f, "txtWartosc").Text = "10";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdZmienClick"), Okno.Komunikat(DialogResult.Yes));
				// The 10% raise applies to gross, 24,60 to 27,06, and net follows as 27,06 / 1,23
				// = 22.
				Assert.StartsWith("22.0000|27.0600 ", Ceny("tc_CenaNetto1, tc_CenaBrutto1"));
				Assert.Equal(new[] { "27,06", "22" }, new[] { "w_Cena1", "w_Cena1b" }.Select(k => Okno.Kolumna(f, k)[0]));
			}
		}

		[Fact]
		public void Rounding_Flag2GivesWholeUnitsWithHalvesDownAndFlag4OneDecimalPlace()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.Pobierz(f);
				Control.ControlCollection panel = ((Panel)Okno.Pole(f, "myPanel")).Controls;
				Okno.Pole(f, "m_Parameters").ZaokraglanieNormalne = 2;
				panel["txtCKNettoEdit"].Text = "13,50";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdCKZmienClick"), Okno.Komunikat(DialogResult.Yes));
				panel["txtC1NettoEdit"].Text = "12,50";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdCenyZapiszClick", panel["cmdC1Zapisz"]), Okno.Komunikat(DialogResult.Yes));
				// With flag 2, net prices 13,50 and 12,50 drop to 13 and 12, and gross 14,76 = 12
				// × 1,23 keeps its cents.
				Assert.StartsWith("13.0000|12.0000|14.7600 ", Ceny("tc_CenaNetto0, tc_CenaNetto1, tc_CenaBrutto1"));

				Okno.Pole(f, "m_Parameters").ZaokraglanieNormalne = 4;
				panel["txtCKNettoEdit"].Text = "12,37";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdCKZmienClick"), Okno.Komunikat(DialogResult.Yes));
				panel["txtC1NettoEdit"].Text = "10,33";
				Okno.ZDialogami(() => Okno.Klik(f, "CmdCenyZapiszClick", panel["cmdC1Zapisz"]), Okno.Komunikat(DialogResult.Yes));
				// With flag 4 the card price 12,37 becomes 12,4, while level 1 keeps net 10,33 and
				// its gross 10,33 × 1,23 = 12,7059 becomes 12,70.
				Assert.StartsWith("12.4000|10.3300|12.7000 ", Ceny("tc_CenaNetto0, tc_CenaNetto1, tc_CenaBrutto1"));
			}
		}
	}
}
