/*
 * Settings dialog over one Parameters object. The constructor reads it once, fills the three lists
 * from sl_Magazyn, sl_GrupaTw and sl_CechaTw, adds ten price check boxes labelled from tw_Parametr
 * and copies the stored values into the controls. OK copies the controls back into the same object
 * and calls Write, while Cancel only closes. Every query runs on the connection passed in, which
 * has to be open already.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace KalkulacjeCen
{
	/// <summary>
	/// Ustawienia zestawienia (Parameters): domyślny magazyn, grupa i cecha, rodzaje i blokada towarów,
	/// ceny netto lub brutto, widoczne kolumny, obsługiwane ceny i zaokrąglanie. OK zapisuje je przez
	/// Parameters.Write, Anuluj niczego nie zmienia.
	/// </summary>
	public class frmParametry : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.ComboBox cmbMagazyn;
		public System.Windows.Forms.ComboBox cmbGrupa;
		public System.Windows.Forms.ComboBox cmbCecha;
		public System.Windows.Forms.CheckBox chkTowary;
		public System.Windows.Forms.CheckBox chkUslugi;
		public System.Windows.Forms.CheckBox chkOpakowania;
		public System.Windows.Forms.CheckBox chkKomplety;
		public System.Windows.Forms.CheckBox chkNiezablokowane;
		public System.Windows.Forms.CheckBox chkZablokowane;
		public System.Windows.Forms.RadioButton rbNetto;
		public System.Windows.Forms.RadioButton rbBrutto;
		public System.Windows.Forms.CheckBox chkNazwa;
		public System.Windows.Forms.CheckBox chkJm;
		public System.Windows.Forms.CheckBox chkDataDostawy;
		public System.Windows.Forms.CheckBox chkCalosci;
		public System.Windows.Forms.CheckBox chkJednoMiejsce;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		private OleDbConnection m_Connection;
		private Parameters m_Parameters;

		public frmParametry(OleDbConnection A_Connection)
		{
			InitializeComponent();
			m_Connection = A_Connection;
			m_Parameters = new Parameters(m_Connection);
			m_Parameters.Read();

			Wypelnij(cmbMagazyn, "SELECT mag_Id, mag_Symbol, mag_Nazwa FROM sl_Magazyn ORDER BY mag_Symbol", m_Parameters.IdentyfikatorMagazynu);
			Wypelnij(cmbGrupa, "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw ORDER BY grt_Nazwa", m_Parameters.IdentyfikatorGrupyTowarowej);
			Wypelnij(cmbCecha, "SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw ORDER BY ctw_Nazwa", m_Parameters.IdentyfikatorCechyTowarowej);

			object[] par = new object[10];
			using (OleDbCommand cmd = new OleDbCommand("SELECT twp_NazwaCeny1, twp_NazwaCeny2, twp_NazwaCeny3, twp_NazwaCeny4, twp_NazwaCeny5, twp_NazwaCeny6, twp_NazwaCeny7, twp_NazwaCeny8, twp_NazwaCeny9, twp_NazwaCeny10 FROM tw_Parametr", m_Connection))
			{
				OleDbDataReader odr = cmd.ExecuteReader();
				if (odr.Read())
					odr.GetValues(par);
				odr.Close();
			}
			// Pola wyboru cen stoją w dwóch kolumnach pod nagłówkiem "Obsługiwane ceny".
			for (int i = 1; i <= 10; i++)
			{
				CheckBox chk = new CheckBox();
				// CmdOKClick looks these boxes up by this name as Controls["chkCena1"] to
				// Controls["chkCena10"], so the name and the 1 to 10 numbering must stay in step
				// with it.
				chk.Name = "chkCena" + i.ToString();
				// A missing tw_Parametr row leaves par all null, and an empty or DBNull name gives
				// "" after ToString, so both fall back to "Cena" plus the number, e.g. "Cena3".
				chk.Text = par[i - 1] != null && par[i - 1].ToString().Trim().Length > 0 ? par[i - 1].ToString() : "Cena" + i.ToString();
				chk.Checked = m_Parameters.ObslugaCeny(i);
				// Two columns of 24-pixel rows: i = 1 lands at (12, 262), i = 2 at (192, 262), i =
				// 3 at (12, 286) and i = 10 at (192, 358), below label4 at 242 and above the
				// buttons at 390.
				chk.Left = 12 + ((i - 1) % 2) * 180;
				chk.Top = 262 + ((i - 1) / 2) * 24;
				chk.Width = 175;
				this.Controls.Add(chk);
			}

			chkTowary.Checked = m_Parameters.Towary;
			chkUslugi.Checked = m_Parameters.Uslugi;
			chkOpakowania.Checked = m_Parameters.Opakowania;
			chkKomplety.Checked = m_Parameters.Komplety;
			chkNiezablokowane.Checked = m_Parameters.Niezablokowane;
			chkZablokowane.Checked = m_Parameters.Zablokowane;
			rbNetto.Checked = m_Parameters.WgCenNetto;
			rbBrutto.Checked = !m_Parameters.WgCenNetto;
			chkNazwa.Checked = m_Parameters.WidocznoscNazwy;
			chkJm.Checked = m_Parameters.WidocznoscJm;
			chkDataDostawy.Checked = m_Parameters.WidocznoscDatyDostawy;
			// 1 oznacza brak zaokrąglania, inaczej bity 2 i 4 (patrz Parameters.Read).
			chkCalosci.Checked = m_Parameters.ZaokraglanieNormalne != 1 && (m_Parameters.ZaokraglanieNormalne & 2) == 2;
			// Worked: a stored 6 checks both boxes, 2 only chkCalosci, 4 only chkJednoMiejsce and
			// 1 neither; CmdOKClick turns the boxes back into the same numbers.
			chkJednoMiejsce.Checked = m_Parameters.ZaokraglanieNormalne != 1 && (m_Parameters.ZaokraglanieNormalne & 4) == 4;
		}

		/// <summary>
		/// Lista z pozycją "[dowolny]" o wartości 0 i wierszami zapytania (id, tekst[, tekst]); zaznacza zapisany id.
		/// </summary>
		private void Wypelnij(ComboBox A_cmb, string A_strSQL, long A_lId)
		{
			// The "[dowolny]" entry with value 0 is added and selected first, so when the stored
			// id matches no row the list shows it and OK saves 0.
			A_cmb.Items.Add(new ComboItem("[dowolny]", 0));
			A_cmb.SelectedIndex = 0;
			using (OleDbCommand cmd = new OleDbCommand(A_strSQL, m_Connection))
			{
				OleDbDataReader odr = cmd.ExecuteReader();
				while (odr.Read())
				{
					int nId = Convert.ToInt32(odr.GetValue(0));
					string strTekst = odr.GetValue(1).ToString();
					// Only the sl_Magazyn query returns a third column, so warehouse entries read
					// "symbol - name", while sl_GrupaTw and sl_CechaTw entries show the name
					// alone.
					if (odr.FieldCount > 2)
						strTekst += " - " + odr.GetValue(2).ToString();
					A_cmb.Items.Add(new ComboItem(strTekst, nId));
					// Should two rows share the stored id, the later one stays selected.
					if (nId == A_lId)
						A_cmb.SelectedIndex = A_cmb.Items.Count - 1;
				}
				odr.Close();
			}
		}

		/// <summary>
		/// cmdOK has no DialogResult of its own, unlike cmdCancel, so the form is closed only at
		/// the end of this handler, after Write; an exception from Write leaves DialogResult unset.
		/// </summary>
		void CmdOKClick(object sender, System.EventArgs e)
		{
			m_Parameters.IdentyfikatorMagazynu = ((ComboItem)cmbMagazyn.SelectedItem).Value;
			m_Parameters.IdentyfikatorGrupyTowarowej = ((ComboItem)cmbGrupa.SelectedItem).Value;
			m_Parameters.IdentyfikatorCechyTowarowej = ((ComboItem)cmbCecha.SelectedItem).Value;
			m_Parameters.Towary = chkTowary.Checked;
			m_Parameters.Uslugi = chkUslugi.Checked;
			m_Parameters.Opakowania = chkOpakowania.Checked;
			m_Parameters.Komplety = chkKomplety.Checked;
			m_Parameters.Niezablokowane = chkNiezablokowane.Checked;
			m_Parameters.Zablokowane = chkZablokowane.Checked;
			m_Parameters.WgCenNetto = rbNetto.Checked;
			m_Parameters.WidocznoscNazwy = chkNazwa.Checked;
			m_Parameters.WidocznoscJm = chkJm.Checked;
			m_Parameters.WidocznoscDatyDostawy = chkDataDostawy.Checked;
			m_Parameters.ObslugaCeny1 = ((CheckBox)this.Controls["chkCena1"]).Checked;
			m_Parameters.ObslugaCeny2 = ((CheckBox)this.Controls["chkCena2"]).Checked;
			m_Parameters.ObslugaCeny3 = ((CheckBox)this.Controls["chkCena3"]).Checked;
			m_Parameters.ObslugaCeny4 = ((CheckBox)this.Controls["chkCena4"]).Checked;
			m_Parameters.ObslugaCeny5 = ((CheckBox)this.Controls["chkCena5"]).Checked;
			m_Parameters.ObslugaCeny6 = ((CheckBox)this.Controls["chkCena6"]).Checked;
			m_Parameters.ObslugaCeny7 = ((CheckBox)this.Controls["chkCena7"]).Checked;
			m_Parameters.ObslugaCeny8 = ((CheckBox)this.Controls["chkCena8"]).Checked;
			m_Parameters.ObslugaCeny9 = ((CheckBox)this.Controls["chkCena9"]).Checked;
			m_Parameters.ObslugaCeny10 = ((CheckBox)this.Controls["chkCena10"]).Checked;
			// chkCalosci counts 2 and chkJednoMiejsce 4, so both give 6; with neither, the sum 0
			// is stored as 1, the value the constructor reads as no rounding.
			int nZaokraglanie = (chkCalosci.Checked ? 2 : 0) + (chkJednoMiejsce.Checked ? 4 : 0);
			m_Parameters.ZaokraglanieNormalne = nZaokraglanie == 0 ? 1 : nZaokraglanie;
			m_Parameters.Write();
			this.DialogResult = DialogResult.OK;
		}

		void CmdCancelClick(object sender, System.EventArgs e)
		{
			// Nothing is written on this path; the values read at construction stay only in
			// memory.
			this.DialogResult = DialogResult.Cancel;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbMagazyn = new System.Windows.Forms.ComboBox();
			this.cmbGrupa = new System.Windows.Forms.ComboBox();
			this.cmbCecha = new System.Windows.Forms.ComboBox();
			this.chkTowary = new System.Windows.Forms.CheckBox();
			this.chkUslugi = new System.Windows.Forms.CheckBox();
			this.chkOpakowania = new System.Windows.Forms.CheckBox();
			this.chkKomplety = new System.Windows.Forms.CheckBox();
			this.chkNiezablokowane = new System.Windows.Forms.CheckBox();
			this.chkZablokowane = new System.Windows.Forms.CheckBox();
			this.rbNetto = new System.Windows.Forms.RadioButton();
			this.rbBrutto = new System.Windows.Forms.RadioButton();
			this.chkNazwa = new System.Windows.Forms.CheckBox();
			this.chkJm = new System.Windows.Forms.CheckBox();
			this.chkDataDostawy = new System.Windows.Forms.CheckBox();
			this.chkCalosci = new System.Windows.Forms.CheckBox();
			this.chkJednoMiejsce = new System.Windows.Forms.CheckBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Magazyn:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Text = "Grupa towarowa:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 69);
			this.label3.Text = "Cecha towaru:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 242);
			this.label4.Text = "Obsługiwane ceny:";
			// 
			// cmbMagazyn
			// 
			this.cmbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMagazyn.Location = new System.Drawing.Point(120, 12);
			this.cmbMagazyn.Size = new System.Drawing.Size(250, 21);
			// 
			// cmbGrupa
			// 
			this.cmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrupa.Location = new System.Drawing.Point(120, 39);
			this.cmbGrupa.Size = new System.Drawing.Size(250, 21);
			// 
			// cmbCecha
			// 
			this.cmbCecha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCecha.Location = new System.Drawing.Point(120, 66);
			this.cmbCecha.Size = new System.Drawing.Size(250, 21);
			// 
			// chkTowary
			// 
			this.chkTowary.Location = new System.Drawing.Point(12, 100);
			this.chkTowary.Size = new System.Drawing.Size(90, 24);
			this.chkTowary.Text = "Towary";
			// 
			// chkUslugi
			// 
			this.chkUslugi.Location = new System.Drawing.Point(102, 100);
			this.chkUslugi.Size = new System.Drawing.Size(90, 24);
			this.chkUslugi.Text = "Usługi";
			// 
			// chkOpakowania
			// 
			this.chkOpakowania.Location = new System.Drawing.Point(192, 100);
			this.chkOpakowania.Size = new System.Drawing.Size(95, 24);
			this.chkOpakowania.Text = "Opakowania";
			// 
			// chkKomplety
			// 
			this.chkKomplety.Location = new System.Drawing.Point(287, 100);
			this.chkKomplety.Size = new System.Drawing.Size(90, 24);
			this.chkKomplety.Text = "Komplety";
			// 
			// chkNiezablokowane
			// 
			this.chkNiezablokowane.Location = new System.Drawing.Point(12, 128);
			this.chkNiezablokowane.Size = new System.Drawing.Size(180, 24);
			this.chkNiezablokowane.Text = "Towary niezablokowane";
			// 
			// chkZablokowane
			// 
			this.chkZablokowane.Location = new System.Drawing.Point(192, 128);
			this.chkZablokowane.Size = new System.Drawing.Size(180, 24);
			this.chkZablokowane.Text = "Towary zablokowane";
			// 
			// rbNetto
			// 
			this.rbNetto.Location = new System.Drawing.Point(12, 156);
			this.rbNetto.Size = new System.Drawing.Size(180, 24);
			this.rbNetto.Text = "Wg cen netto";
			// 
			// rbBrutto
			// 
			this.rbBrutto.Location = new System.Drawing.Point(192, 156);
			this.rbBrutto.Size = new System.Drawing.Size(180, 24);
			this.rbBrutto.Text = "Wg cen brutto";
			// 
			// chkNazwa
			// 
			this.chkNazwa.Location = new System.Drawing.Point(12, 184);
			this.chkNazwa.Size = new System.Drawing.Size(120, 24);
			this.chkNazwa.Text = "Kolumna Nazwa";
			// 
			// chkJm
			// 
			this.chkJm.Location = new System.Drawing.Point(132, 184);
			this.chkJm.Size = new System.Drawing.Size(110, 24);
			this.chkJm.Text = "Kolumna J.m.";
			// 
			// chkDataDostawy
			// 
			this.chkDataDostawy.Location = new System.Drawing.Point(242, 184);
			this.chkDataDostawy.Size = new System.Drawing.Size(140, 24);
			this.chkDataDostawy.Text = "Kolumna Data dostawy";
			// 
			// chkCalosci
			// 
			this.chkCalosci.Location = new System.Drawing.Point(12, 212);
			this.chkCalosci.Size = new System.Drawing.Size(180, 24);
			this.chkCalosci.Text = "Zaokrąglaj do pełnych złotych";
			// 
			// chkJednoMiejsce
			// 
			this.chkJednoMiejsce.Location = new System.Drawing.Point(192, 212);
			this.chkJednoMiejsce.Size = new System.Drawing.Size(190, 24);
			this.chkJednoMiejsce.Text = "Zaokrąglaj do 1 miejsca po przecinku";
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(214, 390);
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(295, 390);
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.Text = "&Anuluj";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.CmdCancelClick);
			// 
			// frmParametry
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(384, 425);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbMagazyn);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbGrupa);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbCecha);
			this.Controls.Add(this.chkTowary);
			this.Controls.Add(this.chkUslugi);
			this.Controls.Add(this.chkOpakowania);
			this.Controls.Add(this.chkKomplety);
			this.Controls.Add(this.chkNiezablokowane);
			this.Controls.Add(this.chkZablokowane);
			this.Controls.Add(this.rbNetto);
			this.Controls.Add(this.rbBrutto);
			this.Controls.Add(this.chkNazwa);
			this.Controls.Add(this.chkJm);
			this.Controls.Add(this.chkDataDostawy);
			this.Controls.Add(this.chkCalosci);
			this.Controls.Add(this.chkJednoMiejsce);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmParametry";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Parametry";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
