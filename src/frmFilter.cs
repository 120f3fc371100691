/*
 * Shows a filter dialog for a price list. It has text boxes for symbol, name, description, stock
 * and a custom field, and an operator and value for the file margin and up to ten price margins.
 * The constructor reads price level and custom field names from tw_Parametr to relabel rows and
 * fill the custom field list. It then hides the price rows that p.ObslugaCeny rejects and stacks
 * the visible rows 27 pixels apart. OK and Cancel only hide the form, so the caller reads the
 * public controls afterwards.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace KalkulacjeCen
{
	public class frmFilter : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lMarza5;
		/// <summary>
		/// These controls are public so the caller can read the operator and value pairs after the
		/// dialog is hidden.
		/// </summary>
		public System.Windows.Forms.TextBox txtMarza5;
		public System.Windows.Forms.ComboBox cmbMarza5;
		private System.Windows.Forms.Label lMarza6;
		public System.Windows.Forms.TextBox txtMarza6;
		public System.Windows.Forms.ComboBox cmbMarza6;
		private System.Windows.Forms.Label lMarza7;
		public System.Windows.Forms.TextBox txtMarza7;
		public System.Windows.Forms.ComboBox cmbMarza7;
		private System.Windows.Forms.Label lMarza2;
		public System.Windows.Forms.TextBox txtMarza2;
		public System.Windows.Forms.ComboBox cmbMarza2;
		private System.Windows.Forms.Label lMarza3;
		public System.Windows.Forms.TextBox txtMarza3;
		public System.Windows.Forms.ComboBox cmbMarza3;
		private System.Windows.Forms.Label lMarza4;
		public System.Windows.Forms.TextBox txtMarza4;
		public System.Windows.Forms.ComboBox cmbMarza4;
		private System.Windows.Forms.Label lMarza10;
		public System.Windows.Forms.TextBox txtMarza10;
		public System.Windows.Forms.ComboBox cmbMarza10;
		private System.Windows.Forms.Label lMarza9;
		public System.Windows.Forms.TextBox txtMarza9;
		public System.Windows.Forms.ComboBox cmbMarza9;
		private System.Windows.Forms.Label lMarza8;
		public System.Windows.Forms.TextBox txtMarza8;
		public System.Windows.Forms.ComboBox cmbMarza8;
		public System.Windows.Forms.TextBox txtSymbol;
		public System.Windows.Forms.TextBox txtNazwa;
		private System.Windows.Forms.Label lMarza1;
		public System.Windows.Forms.TextBox txtMarza1;
		public System.Windows.Forms.ComboBox cmbMarza1;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		public System.Windows.Forms.TextBox txtMarzaKartotekowa;
		public System.Windows.Forms.ComboBox cmbMarzaKartotekowa;
		private System.Windows.Forms.Label lMarzaKartotekowa;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtOpis;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.ComboBox cmbPoleWlasne;
		public System.Windows.Forms.TextBox txtPoleWlasne;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.ComboBox cmbStan;
		public System.Windows.Forms.TextBox txtStan;
		private System.Windows.Forms.Label label6;
		public frmFilter(Parameters p, OleDbConnection connection)
		{
			InitializeComponent();
			// Reset runs before cmbPoleWlasne is filled below, so that combo starts with no
			// selection until the next Reset.
			Reset();
			using (OleDbCommand cmd = new OleDbCommand("", connection))
			{
				cmd.CommandText = "SELECT twp_NazwaCeny1, twp_NazwaCeny2, twp_NazwaCeny3, twp_NazwaCeny4, twp_NazwaCeny5, twp_NazwaCeny6, twp_NazwaCeny7, twp_NazwaCeny8, twp_NazwaCeny9, twp_NazwaCeny10, twp_Nazwa1, twp_Nazwa2, twp_Nazwa3, twp_Nazwa4, twp_Nazwa5, twp_Nazwa6, twp_Nazwa7, twp_Nazwa8 FROM tw_Parametr";
				// ExecuteReader needs the connection to be open already. If tw_Parametr has no
				// row, the designer labels and an empty custom field list stay as they are.
				OleDbDataReader odr = cmd.ExecuteReader();
				if (odr.Read())
				{
					for (int i = 0; i < 10; i++)
					{
						// Columns 0-9 hold the ten price level names; an empty or NULL name leaves the
						// designer label such as "Marża 3:" in place.
						if (!string.IsNullOrEmpty(odr.GetValue(i).ToString()))
						{
							if (this.Controls.ContainsKey(string.Format("lMarza{0}", i + 1)))
							{
								this.Controls[string.Format("lMarza{0}", i + 1)].Text = string.Format("Marża - {0}:", odr.GetValue(i).ToString());
							}
						}
					}
					cmbPoleWlasne.Items.Clear();
					// Columns 10-17 hold up to eight custom field names. Each item keeps the
					// 1-based field number i - 9, so a skipped empty name does not shift the
					// numbering. For example, if only twp_Nazwa3 is set, there is one item with
					// number 3.
					for (int i = 10; i < 18; i++)
					{
						if (!string.IsNullOrEmpty(odr.GetValue(i).ToString()))
						{
							cmbPoleWlasne.Items.Add(new ComboItem(odr.GetValue(i).ToString(), i - 9));
						}
					}
				}
				odr.Close();
			}
			int y = 0;
			for (int i = 1; i <= 10; i++)
			{
				bool ob = p.ObslugaCeny(i);
				Control lbl = this.Controls[string.Format("lMarza{0}", i)];
				// One chained assignment shows or hides the label, operator combo and value box of
				// a price row together.
				this.Controls[string.Format("cmbMarza{0}", i)].Visible = this.Controls[string.Format("txtMarza{0}", i)].Visible = lbl.Visible = ob;
				if (ob)
				{
					y++;
					// Visible rows are packed below the file margin row in order. For example, if
					// only prices 2 and 5 are handled, row 2 lands 27 pixels lower and row 5 lands
					// 54 pixels lower, whatever their designer positions.
					this.Controls[string.Format("lMarza{0}", i)].Top = lMarzaKartotekowa.Top + (y * 27);
					this.Controls[string.Format("cmbMarza{0}", i)].Top = cmbMarzaKartotekowa.Top + (y * 27);
					this.Controls[string.Format("txtMarza{0}", i)].Top =  txtMarzaKartotekowa.Top + (y * 27);
				}
			}
			// Two extra steps leave room below the last row. With two visible rows, y becomes 4
			// and Height = 161 + 108 = 269.
			y += 2;
			this.Height = cmbMarzaKartotekowa.Top + (y * 27);
		}
		
		/// <summary>
		/// Clears every field first, so a caller that ignores DialogResult still sees an empty
		/// filter.
		/// </summary>
		void CmdCancelClick(object sender, System.EventArgs e)
		{
			Reset();
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}
		
		/// <summary>
		/// Hide rather than Close keeps the instance and its values, so the same dialog can be
		/// shown again with the previous filter.
		/// </summary>
		void CmdOKClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}
		/// <summary>
		/// Selects the whole text on entry, so typing replaces the old value.
		/// </summary>
		private void TextBox_Enter(object sender, System.EventArgs e)
		{
			((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
		}
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool handleKeyPress = false;
            switch (e.KeyChar)
            {
                case '%':
                case '\'':
                case '[':
                    handleKeyPress = true;
                    break;
            }
            e.Handled = handleKeyPress;
        }

		private string TrimAll(string tekst)
		{
			string wynik = "";
			for (int i = 0; i < tekst.Length; i++)
			{
				if (!char.IsSeparator(tekst, i)) wynik += tekst[i];
			}
			return wynik;
		}

		/// <summary>
		/// Starts from ActiveControl, which is null right after construction, so GetNextControl
		/// begins at the first control. It walks the tab order until it comes back to the start.
		/// Along the way it empties text boxes, selects the first item of non-empty combos and
		/// unchecks checkable date pickers.
		/// </summary>
		public void Reset()
		{
			Control c;
			Control c1 = c = this.ActiveControl;
			do
			{
				c = this.GetNextControl(c, true);
				if (c is TextBox) c.Text = "";
				if (c is ComboBox) if (((ComboBox)c).Items.Count > 0) ((ComboBox)c).SelectedIndex = 0;
				if (c is DateTimePicker) if (((DateTimePicker)c).ShowCheckBox) ((DateTimePicker)c).Checked = false;
			}
			while (c != c1);
		}
		private void TxtNumerKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool wynik = false;
			if ((e.KeyChar < '0' && e.KeyChar != 8) || e.KeyChar > '9') wynik = true;
			e.Handled = wynik;
		}

		private void TxtNumerLeave(object sender, EventArgs e)
		{
			string tekst = ((TextBox)sender).Text;
			int val = 0;
			tekst = tekst.Trim();
			if (tekst.Length > 0)
				if (!int.TryParse(tekst, out val)) tekst = "";
			((TextBox)sender).Text = tekst;
		}
		
		/// <summary>
		/// Trims the text and empties it if double.TryParse under the current culture rejects it.
		/// For example, "1,5x" becomes "".
		/// </summary>
		private void TxtWartoscLeave(object sender, EventArgs e)
		{
			string tekst = ((TextBox)sender).Text;
			double val = 0;
			tekst = tekst.Trim();
			if (tekst.Length > 0)
				if (!double.TryParse(tekst, out val)) tekst = "";
			((TextBox)sender).Text = tekst;
		}

		/// <summary>
		/// The check runs on the text before the key is inserted and ignores the caret position. A
		/// comma is accepted only once, and only if the existing text is empty or parses. A dot is
		/// turned into a comma under the same rule, so typing "12." gives "12,". Backspace (8) and
		/// digits pass, and every other key, including minus, is swallowed.
		/// </summary>
		private void TxtWartoscKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			bool wynik = false;
			string tekst = ((TextBox)sender).Text.Trim();
			double val = 0;
			switch (e.KeyChar)
			{
				case ',':
					if (tekst.IndexOf(',') < 0)
					{
						if (tekst.Length > 0)
							if (!double.TryParse(tekst, out val)) wynik = true;
					}
					else wynik = true;
					break;
				case '.':
					if (tekst.IndexOf(',') < 0)
					{
						if (tekst.Length > 0 && !double.TryParse(tekst, out val)) wynik = true;
						else e.KeyChar = ',';
					}
					else wynik = true;
					break;
				default:
					if ((e.KeyChar < '0' && e.KeyChar != 8) || e.KeyChar > '9') wynik = true;
					break;
			}
			e.Handled = wynik;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lMarzaKartotekowa = new System.Windows.Forms.Label();
			this.txtMarzaKartotekowa = new System.Windows.Forms.TextBox();
			this.cmbMarzaKartotekowa = new System.Windows.Forms.ComboBox();
			this.cmbMarza1 = new System.Windows.Forms.ComboBox();
			this.txtMarza1 = new System.Windows.Forms.TextBox();
			this.lMarza1 = new System.Windows.Forms.Label();
			this.txtNazwa = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSymbol = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbMarza8 = new System.Windows.Forms.ComboBox();
			this.txtMarza8 = new System.Windows.Forms.TextBox();
			this.lMarza8 = new System.Windows.Forms.Label();
			this.cmbMarza9 = new System.Windows.Forms.ComboBox();
			this.txtMarza9 = new System.Windows.Forms.TextBox();
			this.lMarza9 = new System.Windows.Forms.Label();
			this.cmbMarza10 = new System.Windows.Forms.ComboBox();
			this.txtMarza10 = new System.Windows.Forms.TextBox();
			this.lMarza10 = new System.Windows.Forms.Label();
			this.cmbMarza4 = new System.Windows.Forms.ComboBox();
			this.txtMarza4 = new System.Windows.Forms.TextBox();
			this.lMarza4 = new System.Windows.Forms.Label();
			this.cmbMarza3 = new System.Windows.Forms.ComboBox();
			this.txtMarza3 = new System.Windows.Forms.TextBox();
			this.lMarza3 = new System.Windows.Forms.Label();
			this.cmbMarza2 = new System.Windows.Forms.ComboBox();
			this.txtMarza2 = new System.Windows.Forms.TextBox();
			this.lMarza2 = new System.Windows.Forms.Label();
			this.cmbMarza7 = new System.Windows.Forms.ComboBox();
			this.txtMarza7 = new System.Windows.Forms.TextBox();
			this.lMarza7 = new System.Windows.Forms.Label();
			this.cmbMarza6 = new System.Windows.Forms.ComboBox();
			this.txtMarza6 = new System.Windows.Forms.TextBox();
			this.lMarza6 = new System.Windows.Forms.Label();
			this.cmbMarza5 = new System.Windows.Forms.ComboBox();
			this.txtMarza5 = new System.Windows.Forms.TextBox();
			this.lMarza5 = new System.Windows.Forms.Label();
			this.txtOpis = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbPoleWlasne = new System.Windows.Forms.ComboBox();
			this.txtPoleWlasne = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbStan = new System.Windows.Forms.ComboBox();
			this.txtStan = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(404, 12);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(83, 27);
			this.cmdOK.TabIndex = 29;
			this.cmdOK.Text = "&OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(404, 45);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(83, 27);
			this.cmdCancel.TabIndex = 30;
			this.cmdCancel.Text = "&Anuluj";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.CmdCancelClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(190, 16);
			this.label1.TabIndex = 31;
			this.label1.Text = "Pokaż pozycje, które zawierają:";
			// 
			// lMarzaKartotekowa
			// 
			this.lMarzaKartotekowa.AutoSize = true;
			this.lMarzaKartotekowa.Location = new System.Drawing.Point(3, 164);
			this.lMarzaKartotekowa.Name = "lMarzaKartotekowa";
			this.lMarzaKartotekowa.Size = new System.Drawing.Size(101, 13);
			this.lMarzaKartotekowa.TabIndex = 37;
			this.lMarzaKartotekowa.Text = "Marża kartotekowa:";
			// 
			// txtMarzaKartotekowa
			// 
			this.txtMarzaKartotekowa.Location = new System.Drawing.Point(162, 161);
			this.txtMarzaKartotekowa.Name = "txtMarzaKartotekowa";
			this.txtMarzaKartotekowa.Size = new System.Drawing.Size(234, 20);
			this.txtMarzaKartotekowa.TabIndex = 8;
			this.txtMarzaKartotekowa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarzaKartotekowa.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarzaKartotekowa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarzaKartotekowa.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// cmbMarzaKartotekowa
			// 
			this.cmbMarzaKartotekowa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarzaKartotekowa.FormattingEnabled = true;
			this.cmbMarzaKartotekowa.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarzaKartotekowa.Location = new System.Drawing.Point(110, 161);
			this.cmbMarzaKartotekowa.Name = "cmbMarzaKartotekowa";
			this.cmbMarzaKartotekowa.Size = new System.Drawing.Size(46, 21);
			this.cmbMarzaKartotekowa.TabIndex = 7;
			// 
			// cmbMarza1
			// 
			this.cmbMarza1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza1.FormattingEnabled = true;
			this.cmbMarza1.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza1.Location = new System.Drawing.Point(110, 187);
			this.cmbMarza1.Name = "cmbMarza1";
			this.cmbMarza1.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza1.TabIndex = 9;
			// 
			// txtMarza1
			// 
			this.txtMarza1.Location = new System.Drawing.Point(162, 187);
			this.txtMarza1.Name = "txtMarza1";
			this.txtMarza1.Size = new System.Drawing.Size(234, 20);
			this.txtMarza1.TabIndex = 10;
			this.txtMarza1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza1.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza1.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza1
			// 
			this.lMarza1.AutoSize = true;
			this.lMarza1.Location = new System.Drawing.Point(3, 190);
			this.lMarza1.Name = "lMarza1";
			this.lMarza1.Size = new System.Drawing.Size(48, 13);
			this.lMarza1.TabIndex = 38;
			this.lMarza1.Text = "Marża 1:";
			// 
			// txtNazwa
			// 
			this.txtNazwa.Location = new System.Drawing.Point(110, 55);
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Size = new System.Drawing.Size(286, 20);
			this.txtNazwa.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 13);
			this.label2.TabIndex = 33;
			this.label2.Text = "Nazwa towaru:";
			// 
			// txtSymbol
			// 
			this.txtSymbol.Location = new System.Drawing.Point(110, 30);
			this.txtSymbol.Name = "txtSymbol";
			this.txtSymbol.Size = new System.Drawing.Size(286, 20);
			this.txtSymbol.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(79, 13);
			this.label3.TabIndex = 32;
			this.label3.Text = "Symbol towaru:";
			// 
			// cmbMarza8
			// 
			this.cmbMarza8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza8.FormattingEnabled = true;
			this.cmbMarza8.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza8.Location = new System.Drawing.Point(110, 372);
			this.cmbMarza8.Name = "cmbMarza8";
			this.cmbMarza8.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza8.TabIndex = 23;
			// 
			// txtMarza8
			// 
			this.txtMarza8.Location = new System.Drawing.Point(162, 372);
			this.txtMarza8.Name = "txtMarza8";
			this.txtMarza8.Size = new System.Drawing.Size(234, 20);
			this.txtMarza8.TabIndex = 24;
			this.txtMarza8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza8.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza8.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza8
			// 
			this.lMarza8.AutoSize = true;
			this.lMarza8.Location = new System.Drawing.Point(3, 375);
			this.lMarza8.Name = "lMarza8";
			this.lMarza8.Size = new System.Drawing.Size(48, 13);
			this.lMarza8.TabIndex = 45;
			this.lMarza8.Text = "Marża 8:";
			// 
			// cmbMarza9
			// 
			this.cmbMarza9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza9.FormattingEnabled = true;
			this.cmbMarza9.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza9.Location = new System.Drawing.Point(110, 399);
			this.cmbMarza9.Name = "cmbMarza9";
			this.cmbMarza9.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza9.TabIndex = 25;
			// 
			// txtMarza9
			// 
			this.txtMarza9.Location = new System.Drawing.Point(162, 399);
			this.txtMarza9.Name = "txtMarza9";
			this.txtMarza9.Size = new System.Drawing.Size(234, 20);
			this.txtMarza9.TabIndex = 26;
			this.txtMarza9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza9.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza9.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza9
			// 
			this.lMarza9.AutoSize = true;
			this.lMarza9.Location = new System.Drawing.Point(3, 402);
			this.lMarza9.Name = "lMarza9";
			this.lMarza9.Size = new System.Drawing.Size(48, 13);
			this.lMarza9.TabIndex = 46;
			this.lMarza9.Text = "Marża 9:";
			// 
			// cmbMarza10
			// 
			this.cmbMarza10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza10.FormattingEnabled = true;
			this.cmbMarza10.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza10.Location = new System.Drawing.Point(110, 425);
			this.cmbMarza10.Name = "cmbMarza10";
			this.cmbMarza10.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza10.TabIndex = 27;
			// 
			// txtMarza10
			// 
			this.txtMarza10.Location = new System.Drawing.Point(162, 425);
			this.txtMarza10.Name = "txtMarza10";
			this.txtMarza10.Size = new System.Drawing.Size(234, 20);
			this.txtMarza10.TabIndex = 28;
			this.txtMarza10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza10.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza10.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza10
			// 
			this.lMarza10.AutoSize = true;
			this.lMarza10.Location = new System.Drawing.Point(3, 428);
			this.lMarza10.Name = "lMarza10";
			this.lMarza10.Size = new System.Drawing.Size(54, 13);
			this.lMarza10.TabIndex = 47;
			this.lMarza10.Text = "Marża 10:";
			// 
			// cmbMarza4
			// 
			this.cmbMarza4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza4.FormattingEnabled = true;
			this.cmbMarza4.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza4.Location = new System.Drawing.Point(110, 267);
			this.cmbMarza4.Name = "cmbMarza4";
			this.cmbMarza4.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza4.TabIndex = 15;
			// 
			// txtMarza4
			// 
			this.txtMarza4.Location = new System.Drawing.Point(162, 267);
			this.txtMarza4.Name = "txtMarza4";
			this.txtMarza4.Size = new System.Drawing.Size(234, 20);
			this.txtMarza4.TabIndex = 16;
			this.txtMarza4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza4.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza4.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza4
			// 
			this.lMarza4.AutoSize = true;
			this.lMarza4.Location = new System.Drawing.Point(3, 270);
			this.lMarza4.Name = "lMarza4";
			this.lMarza4.Size = new System.Drawing.Size(48, 13);
			this.lMarza4.TabIndex = 41;
			this.lMarza4.Text = "Marża 4:";
			// 
			// cmbMarza3
			// 
			this.cmbMarza3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza3.FormattingEnabled = true;
			this.cmbMarza3.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza3.Location = new System.Drawing.Point(110, 241);
			this.cmbMarza3.Name = "cmbMarza3";
			this.cmbMarza3.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza3.TabIndex = 13;
			// 
			// txtMarza3
			// 
			this.txtMarza3.Location = new System.Drawing.Point(162, 241);
			this.txtMarza3.Name = "txtMarza3";
			this.txtMarza3.Size = new System.Drawing.Size(234, 20);
			this.txtMarza3.TabIndex = 14;
			this.txtMarza3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza3.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza3.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza3
			// 
			this.lMarza3.AutoSize = true;
			this.lMarza3.Location = new System.Drawing.Point(3, 244);
			this.lMarza3.Name = "lMarza3";
			this.lMarza3.Size = new System.Drawing.Size(48, 13);
			this.lMarza3.TabIndex = 40;
			this.lMarza3.Text = "Marża 3:";
			// 
			// cmbMarza2
			// 
			this.cmbMarza2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza2.FormattingEnabled = true;
			this.cmbMarza2.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza2.Location = new System.Drawing.Point(110, 214);
			this.cmbMarza2.Name = "cmbMarza2";
			this.cmbMarza2.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza2.TabIndex = 11;
			// 
			// txtMarza2
			// 
			this.txtMarza2.Location = new System.Drawing.Point(162, 214);
			this.txtMarza2.Name = "txtMarza2";
			this.txtMarza2.Size = new System.Drawing.Size(234, 20);
			this.txtMarza2.TabIndex = 12;
			this.txtMarza2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza2.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza2.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza2
			// 
			this.lMarza2.AutoSize = true;
			this.lMarza2.Location = new System.Drawing.Point(3, 217);
			this.lMarza2.Name = "lMarza2";
			this.lMarza2.Size = new System.Drawing.Size(48, 13);
			this.lMarza2.TabIndex = 39;
			this.lMarza2.Text = "Marża 2:";
			// 
			// cmbMarza7
			// 
			this.cmbMarza7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza7.FormattingEnabled = true;
			this.cmbMarza7.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza7.Location = new System.Drawing.Point(110, 346);
			this.cmbMarza7.Name = "cmbMarza7";
			this.cmbMarza7.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza7.TabIndex = 21;
			// 
			// txtMarza7
			// 
			this.txtMarza7.Location = new System.Drawing.Point(162, 346);
			this.txtMarza7.Name = "txtMarza7";
			this.txtMarza7.Size = new System.Drawing.Size(234, 20);
			this.txtMarza7.TabIndex = 22;
			this.txtMarza7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza7.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza7.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza7
			// 
			this.lMarza7.AutoSize = true;
			this.lMarza7.Location = new System.Drawing.Point(3, 349);
			this.lMarza7.Name = "lMarza7";
			this.lMarza7.Size = new System.Drawing.Size(48, 13);
			this.lMarza7.TabIndex = 44;
			this.lMarza7.Text = "Marża 7:";
			// 
			// cmbMarza6
			// 
			this.cmbMarza6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza6.FormattingEnabled = true;
			this.cmbMarza6.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza6.Location = new System.Drawing.Point(110, 320);
			this.cmbMarza6.Name = "cmbMarza6";
			this.cmbMarza6.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza6.TabIndex = 19;
			// 
			// txtMarza6
			// 
			this.txtMarza6.Location = new System.Drawing.Point(162, 320);
			this.txtMarza6.Name = "txtMarza6";
			this.txtMarza6.Size = new System.Drawing.Size(234, 20);
			this.txtMarza6.TabIndex = 20;
			this.txtMarza6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza6.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza6.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza6
			// 
			this.lMarza6.AutoSize = true;
			this.lMarza6.Location = new System.Drawing.Point(3, 323);
			this.lMarza6.Name = "lMarza6";
			this.lMarza6.Size = new System.Drawing.Size(48, 13);
			this.lMarza6.TabIndex = 43;
			this.lMarza6.Text = "Marża 6:";
			// 
			// cmbMarza5
			// 
			this.cmbMarza5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMarza5.FormattingEnabled = true;
			this.cmbMarza5.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbMarza5.Location = new System.Drawing.Point(110, 293);
			this.cmbMarza5.Name = "cmbMarza5";
			this.cmbMarza5.Size = new System.Drawing.Size(46, 21);
			this.cmbMarza5.TabIndex = 17;
			// 
			// txtMarza5
			// 
			this.txtMarza5.Location = new System.Drawing.Point(162, 293);
			this.txtMarza5.Name = "txtMarza5";
			this.txtMarza5.Size = new System.Drawing.Size(234, 20);
			this.txtMarza5.TabIndex = 18;
			this.txtMarza5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMarza5.Enter += new System.EventHandler(this.TextBox_Enter);
			this.txtMarza5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWartoscKeyPress);
			this.txtMarza5.Leave += new System.EventHandler(this.TxtWartoscLeave);
			// 
			// lMarza5
			// 
			this.lMarza5.AutoSize = true;
			this.lMarza5.Location = new System.Drawing.Point(3, 296);
			this.lMarza5.Name = "lMarza5";
			this.lMarza5.Size = new System.Drawing.Size(48, 13);
			this.lMarza5.TabIndex = 42;
			this.lMarza5.Text = "Marża 5:";
			// 
			// txtOpis
			// 
			this.txtOpis.Location = new System.Drawing.Point(110, 81);
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.Size = new System.Drawing.Size(286, 20);
			this.txtOpis.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 83);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 13);
			this.label4.TabIndex = 34;
			this.label4.Text = "Opis towaru:";
			// 
			// cmbPoleWlasne
			// 
			this.cmbPoleWlasne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPoleWlasne.FormattingEnabled = true;
			this.cmbPoleWlasne.Location = new System.Drawing.Point(110, 134);
			this.cmbPoleWlasne.Name = "cmbPoleWlasne";
			this.cmbPoleWlasne.Size = new System.Drawing.Size(139, 21);
			this.cmbPoleWlasne.TabIndex = 5;
			// 
			// txtPoleWlasne
			// 
			this.txtPoleWlasne.Location = new System.Drawing.Point(253, 134);
			this.txtPoleWlasne.Name = "txtPoleWlasne";
			this.txtPoleWlasne.Size = new System.Drawing.Size(143, 20);
			this.txtPoleWlasne.TabIndex = 6;
			this.txtPoleWlasne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 137);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(69, 13);
			this.label5.TabIndex = 36;
			this.label5.Text = "Pole własne:";
			// 
			// cmbStan
			// 
			this.cmbStan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStan.FormattingEnabled = true;
			this.cmbStan.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
			this.cmbStan.Location = new System.Drawing.Point(110, 107);
			this.cmbStan.Name = "cmbStan";
			this.cmbStan.Size = new System.Drawing.Size(46, 21);
			this.cmbStan.TabIndex = 3;
			// 
			// txtStan
			// 
			this.txtStan.Location = new System.Drawing.Point(162, 107);
			this.txtStan.Name = "txtStan";
			this.txtStan.Size = new System.Drawing.Size(234, 20);
			this.txtStan.TabIndex = 4;
			this.txtStan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 110);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 13);
			this.label6.TabIndex = 35;
			this.label6.Text = "Stan:";
			// 
			// frmFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(492, 452);
			this.ControlBox = false;
			this.Controls.Add(this.cmbStan);
			this.Controls.Add(this.txtStan);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cmbPoleWlasne);
			this.Controls.Add(this.txtPoleWlasne);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txtOpis);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cmbMarza7);
			this.Controls.Add(this.txtMarza7);
			this.Controls.Add(this.lMarza7);
			this.Controls.Add(this.cmbMarza6);
			this.Controls.Add(this.txtMarza6);
			this.Controls.Add(this.lMarza6);
			this.Controls.Add(this.cmbMarza5);
			this.Controls.Add(this.txtMarza5);
			this.Controls.Add(this.lMarza5);
			this.Controls.Add(this.cmbMarza4);
			this.Controls.Add(this.txtMarza4);
			this.Controls.Add(this.lMarza4);
			this.Controls.Add(this.cmbMarza3);
			this.Controls.Add(this.txtMarza3);
			this.Controls.Add(this.lMarza3);
			this.Controls.Add(this.cmbMarza2);
			this.Controls.Add(this.txtMarza2);
			this.Controls.Add(this.lMarza2);
			this.Controls.Add(this.cmbMarza10);
			this.Controls.Add(this.txtMarza10);
			this.Controls.Add(this.lMarza10);
			this.Controls.Add(this.cmbMarza9);
			this.Controls.Add(this.txtMarza9);
			this.Controls.Add(this.lMarza9);
			this.Controls.Add(this.cmbMarza8);
			this.Controls.Add(this.txtMarza8);
			this.Controls.Add(this.lMarza8);
			this.Controls.Add(this.txtSymbol);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtNazwa);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbMarza1);
			this.Controls.Add(this.txtMarza1);
			this.Controls.Add(this.lMarza1);
			this.Controls.Add(this.cmbMarzaKartotekowa);
			this.Controls.Add(this.txtMarzaKartotekowa);
			this.Controls.Add(this.lMarzaKartotekowa);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmFilter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filtr";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
