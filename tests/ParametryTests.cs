/*
 * Checks how settings are kept in the KALKULACJECEN row of adr__Ewid. Saving from the parameters
 * dialog writes that row and rebuilds the grid and panel, while Cancel leaves it unchanged.
 * Parameters.Read turns the row's fields into individual settings, and Write stores them back.
 * Rekord reads the stored fields as one pipe-joined string, so a whole record is compared at once.
 */
extern alias kalk;
using System.Linq;
using System.Windows.Forms;
using Sirius;
using Xunit;
using OleDbConnection = kalk::System.Data.OleDb.OleDbConnection;

namespace KalkulacjeCen.Tests
{
	public class ParametryTests
	{
		const string Rekord = "SELECT concat_ws('|', adr_Id, adr_Skrytka, adr_Powiat, adr_Gmina, adr_Poczta, adr_NIP, adr_Kod, adr_Telefon, adr_Faks, adr_NrLokalu) FROM adr__Ewid WHERE adr_Symbol = 'KALKULACJECEN'";

		/// <summary>
		/// Joins every setting in a fixed order, ending with twelve 0/1 flags for ObslugaCeny(0) to
		/// ObslugaCeny(11), so two Parameters objects compare as strings.
		/// </summary>
		static string Stan(Parameters p)
		{
			return string.Join("|", p.IdentyfikatorMagazynu, p.IdentyfikatorGrupyTowarowej, p.IdentyfikatorCechyTowarowej,
				p.Towary, p.Uslugi, p.Opakowania, p.Komplety, p.Niezablokowane, p.Zablokowane, p.WgCenNetto,
				p.WidocznoscNazwy, p.WidocznoscJm, p.WidocznoscDatyDostawy, p.ZaokraglanieNormalne,
				string.Concat(Enumerable.Range(0, 12).Select(i => p.ObslugaCeny(i) ? "1" : "0")));
		}

		[Fact]
		public void ParametersSavedInTheDialogAreReadBackAndChangeTheMainWindow()
		{
			Baza.Przygotuj();
			using (frmMain f = Okno.Otworz())
			{
				Okno.ZDialogami(() => Okno.Klik(f, "CmdParametersClick"), Okno.Dialog<frmParametry>(d =>
				{
					Assert.Equal(new[] { "Detal", "Hurt", "Spec", "Cena4" }, Enumerable.Range(1, 4).Select(i => d.Controls["chkCena" + i].Text));
					d.cmbMagazyn.SelectedIndex = 2;
					d.cmbGrupa.SelectedIndex = 1;
					d.cmbCecha.SelectedIndex = 2;
					d.chkUslugi.Checked = true;
					d.chkKomplety.Checked = false;
					d.chkZablokowane.Checked = true;
					d.rbBrutto.Checked = true;
					d.chkJm.Checked = false;
					((CheckBox)d.Controls["chkCena2"]).Checked = false;
					((CheckBox)d.Controls["chkCena5"]).Checked = true;
					d.chkCalosci.Checked = true;
					Okno.Klik(d, "CmdOKClick");
				}));
				// OK writes the record at once; the row keeps id -1.
				Assert.Equal("-1|2|1|2|3|3|2|5|21|2", Baza.Wartosc(Rekord));
				GridView g = Okno.Pole(f, "myResultGrid");
				// Cena2 is gone and Cena5 added, as the checkboxes set.
				Assert.Equal(new[] { "w_Id", "w_Symbol", "w_Nazwa", "w_DataDostawy", "w_Stan", "w_CenaDostawy", "w_Cena1", "w_Cena3", "w_Cena5", "w_CenaKartotekowa" },
					g.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName));
				Control.ControlCollection panel = ((Panel)Okno.Pole(f, "myPanel")).Controls;
				// With brutto chosen, Brutto edit boxes exist only for the listed price columns 1,
				// 3 and 5.
				Assert.Equal(new[] { true, false, true, true }, new[] { 1, 2, 3, 5 }.Select(i => panel.ContainsKey("txtC" + i + "BruttoEdit")));

				string[] odczyt = null;
				Okno.ZDialogami(() => Okno.Klik(f, "CmdParametersClick"), Okno.Dialog<frmParametry>(d =>
				{
					// Reading the reopened dialog shows it reloads the saved choices; the change
					// made afterwards is cancelled.
					odczyt = new[] { d.cmbMagazyn.Text, d.cmbGrupa.Text, d.cmbCecha.Text }.Concat(
						new[] { d.chkTowary, d.chkUslugi, d.chkOpakowania, d.chkKomplety, d.chkNiezablokowane, d.chkZablokowane, d.chkNazwa, d.chkJm, d.chkDataDostawy, d.chkCalosci, d.chkJednoMiejsce }
							.Concat(Enumerable.Range(1, 5).Select(i => (CheckBox)d.Controls["chkCena" + i])).Select(c => c.Checked ? "1" : "0"))
						.Concat(new[] { d.rbNetto.Checked ? "netto" : "brutto" }).ToArray();
					d.chkTowary.Checked = false;
					Okno.Klik(d, "CmdCancelClick");
				}));
				Assert.Equal("B - Drugi|G1|C2|1|1|0|0|1|1|1|0|1|1|0|1|0|1|0|1|brutto", string.Join("|", odczyt));
				// Cancel after unticking chkTowary leaves the stored record exactly as before.
				Assert.Equal("-1|2|1|2|3|3|2|5|21|2", Baza.Wartosc(Rekord));
			}
		}

		[Fact]
		public void BitMasks_ReadDecodesEachSettingAndWriteStoresThemBack()
		{
			Baza.Przygotuj();
			using (OleDbConnection c = new OleDbConnection(Baza.ConnectionString))
			{
				c.Open();
				Parameters p = new Parameters(c);
				// The first Read runs on the seeded data alone and yields these settings.
				p.Read();
				Assert.Equal("1|0|0|True|False|False|True|True|False|True|True|True|True|1|011100000000", Stan(p));

				Baza.Wykonaj("INSERT INTO adr__Ewid (adr_Id, adr_Symbol, adr_Skrytka, adr_Powiat, adr_Gmina, adr_Poczta, adr_NIP, adr_Kod, adr_Telefon, adr_Faks, adr_NrLokalu) VALUES (-3, 'KALKULACJECEN', '2', '1', '2', '11', '3', '3', '6', '520', '7')");
				p = new Parameters(c);
				p.Read();
				Assert.Equal("2|1|2|True|True|False|True|True|True|True|False|True|True|1|000010000010", Stan(p));
				Baza.Wykonaj("UPDATE adr__Ewid SET adr_Poczta = '4', adr_NIP = '2', adr_Kod = '2', adr_NrLokalu = '6' WHERE adr_Id = -3");
				// Re-reading the same object after the update replaces every earlier value.
				p.Read();
				Assert.Equal("2|1|2|False|False|True|False|False|True|False|False|True|True|6|000010000010", Stan(p));

				p.Komplety = true;
				p.ObslugaCeny1 = true;
				p.ZaokraglanieNormalne = 4;
				p.Write();
				// Write updates the existing row -3 in place.
				Assert.Equal("-3|2|1|2|12|2|2|6|521|4", Baza.Wartosc(Rekord));
				// With the row gone, Write inserts a new one, and it gets -6, one below the -5 row
				// added here.
				Baza.Wykonaj("DELETE FROM adr__Ewid WHERE adr_Id = -3; INSERT INTO adr__Ewid (adr_Id, adr_Symbol) VALUES (-5, 'INNY')");
				p.Write();
				Assert.Equal("-6|2|1|2|12|2|2|6|521|4", Baza.Wartosc(Rekord));
				Parameters q = new Parameters(c);
				q.Read();
				// A fresh Read of what Write stored gives the same settings.
				Assert.Equal(Stan(p), Stan(q));
			}
		}
	}
}
