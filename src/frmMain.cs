/*
 * Main window that connects to the database behind the ADODB connection it is given, checks the
 * company against a hash list and a cut-off date, and then fills its filter lists and result grid.
 * The constructor reads server, catalog, user and password out of the connection string, starts an
 * InsERT.Subiekt instance through GT, and prepares an OleDb connection with extra settings. A
 * constructor failure sets m_bLoadError, and FrmMainLoad then closes the form at once. FrmMainLoad
 * opens the connection, reads the company NIP and name, runs the check, and only then calls
 * PrzygotujOkno to load parameters, combo boxes and grid. Timers refresh the clock label and blink
 * the fetch button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Windows.Forms;
using ADODB;
using InsERT;

namespace KalkulacjeCen
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Closed, disposed and cleared in FrmMainFormClosed when not null.
		/// </summary>
		private frmFilter m_Filter;
		/// <summary>
		/// Built in the constructor from the ADODB connection string and opened in FrmMainLoad. The
		/// same connection is handed to Parameters and frmParametry, and it is closed and disposed
		/// when the form closes.
		/// </summary>
		private System.Data.OleDb.OleDbConnection m_Connection;

		private const string AppRegistryKey = @"SOFTWARE\FENVEREN\KalkulacjeCen";

		/// <summary>
		/// Holds the result of gt.Uruchom and is set back to null when the form closes.
		/// </summary>
		private InsERT.Subiekt m_SubiektGT = null;

		private Parameters m_Parameters = null;

		private Color m_ButtonForeColor = Color.Black;
		private Color m_EditBackColor = Color.Gray;

		private bool m_wgNetto = false;
		private bool m_bSetControls = false;
		/// <summary>
		/// Set when the constructor throws, so that FrmMainLoad closes the window before touching
		/// m_Connection.
		/// </summary>
		private bool m_bLoadError = false;
		private bool m_bFirst = true;
		/// <summary>
		/// While true, grid cell changes and the parameters button are ignored.
		/// </summary>
		private bool m_bProcessing;
		/// <summary>
		/// While true, FrmMainKeyDown ignores Enter.
		/// </summary>
		private bool m_bEdit;

		/// <summary>
		/// Starts at -1, so the first grid cell change always differs from it and calls
		/// WypelnijInfo.
		/// </summary>
		private int m_nCurrentRow = -1;
		private int m_MagId;

		private string m_strFirstValue = "";

		private DateTime m_dtDateFrom = DateTime.Today;
		private DateTime m_dtDateTo = DateTime.Today;


		//ostatnio wybrany element z comboBoxa
		private int _dateLastSelected;


		public frmMain(ADODB.Connection A_Con, int A_MagId, string A_Personel)
		{
			InitializeComponent();
			GT gt = null;
			string strC = "",strCatalog = "Initial Catalog=";
			string strPass = "Password=",strUser = "User ID=",strSource = "Data Source=";
			Boolean bLogin = false;
			string strDataSource = "",strPassword = "",strUserID = "";
			string strInitialCatalog = "",strMessage = "";
			int nPos = 0,nPos2 = 0;
			try
			{
				// Each key is found by its prefix, and its value runs to the next ';'. For
				// "Password=abc;User ID=sa;", nPos lands just after "Password=", nPos2 lands on
				// the ';', and the value is "abc". A value with no following ';' stays empty.
				strC = ((ADODB._Connection)A_Con).ConnectionString;
				nPos = strC.IndexOf(strPass);
				if (nPos >= 0)
				{
					// A Password key in the string selects mixed authentication with user and
					// password. Without it, Windows authentication is used and User ID is not
					// read.
					bLogin = true;
					nPos = nPos + strPass.Length;
					nPos2 = strC.IndexOf(";",nPos);
					if (nPos2 >= 0)
					{
						strPassword = strC.Substring(nPos, nPos2 - nPos);
						strPassword = strPassword.Trim();
					}
				}
				else
					bLogin = false;
				if (bLogin)
				{
					nPos = strC.IndexOf(strUser);
					if (nPos >= 0)
					{
						nPos = nPos + strUser.Length;
						nPos2 = strC.IndexOf(";",nPos);
						if (nPos2 >= 0)
						{
							strUserID = strC.Substring(nPos, nPos2 - nPos);
							strUserID = strUserID.Trim();
						}
					}
				}
				nPos = strC.IndexOf(strCatalog);
				if (nPos >= 0)
				{
					nPos = nPos + strCatalog.Length;
					nPos2 = strC.IndexOf(";",nPos);
					if (nPos2 >= 0)
					{
						strInitialCatalog = strC.Substring(nPos, nPos2 - nPos);
						strInitialCatalog = strInitialCatalog.Trim();
					}
				}
				nPos = strC.IndexOf(strSource);
				if (nPos >= 0)
				{
					nPos = nPos + strSource.Length;
					nPos2 = strC.IndexOf(";",nPos);
					if (nPos2 >= 0)
					{
						strDataSource = strC.Substring(nPos, nPos2 - nPos);
						strDataSource = strDataSource.Trim();
					}
				}
				gt = new GT();
				if (gt != null)
				{
					Dodatki Dodatki = new Dodatki();
					if (bLogin)
					{
						gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana;
						gt.Uzytkownik = strUserID;
						// GT receives the password only after it has passed through
						// Dodatki.Szyfruj.
						gt.UzytkownikHaslo = Dodatki.Szyfruj(strPassword);
					}
					else
						gt.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
					
					gt.Serwer = strDataSource;
					gt.Baza = strInitialCatalog;
					gt.Produkt = InsERT.ProduktEnum.gtaProduktSubiekt;
					m_SubiektGT = (InsERT.Subiekt)gt.Uruchom(0, 0);
				}

				// Makes sure a ';' separates the existing text from the appended settings. An
				// empty connection string throws here and lands in the catch.
				if (!strC[strC.Length - 1].Equals(';'))
					strC = strC + ";";

				strC = strC + "Connection Timeout=100;" + "Current Language=Polish;";

				m_Connection = new System.Data.OleDb.OleDbConnection( strC );
				m_MagId = A_MagId;
				lUzytkownik.Text = A_Personel;
			}
			catch (System.Exception ex)
			{
				// The message box reports the error, and the flag makes FrmMainLoad close the
				// form.
				m_bLoadError = true;
				strMessage = ex.Message;
				System.Windows.Forms.MessageBox.Show(
					/* Owner   */ this,
					/* Text    */ strMessage, 
					/* Caption */ "Błąd uruchomienia");
			}
		}

		private void FrmMainLoad(object sender, System.EventArgs e)
		{
			if (m_bLoadError)
			{
				this.Close();
				return;
			}
			OleDbCommand myCommand = null;
			OleDbDataReader myReader = null;
			Cursor oldCursor = this.Cursor;
			DateTime dtMaxDataDok = DateTime.Today;
			// MD5 hex digests that are compared against the hash of the company's digit-only NIP.
			String[] ar_strNIP = new String[]
			{
				"e11170b8cbd2d74102651cb967fa28e5",
				"991b652fdd21548d559acff765523c56",
				"88d1526e485684c6043d3370a6596a84",
				"87b18d9f96bb6edb49c16ab887d4648c",
				"a8ae1a74cc7f3e0a9d751b602ef72f23",
				"78f57f53aaaa109ee892250a4b324af5",
				"f91bc7ca8afbfeb549a2cf738140e199",
				"21c4b57c250d4270e093561c6b225723",
				"1ac8e2a34c73399be832a3b50f23faa5",
				"b1edd762c40575bc1615680a5b04c0ac",
				"a6b384354c1417941cf92f446d6a592a",
				"ac28e4d55685c804b596e1d1b0ab6dda"
			};
			string strNIP = "",strSQL = "",strPodmiotNIP = "";
			String strNazwaFirmy = "";
			object myObject = null;
			// Cut-off date that is consulted only when the NIP hash is not in the list.
			DateTime expiryDate = new DateTime(2020, 04, 05);
			try
			{
				// Fills the clock label right away, because myTime is only enabled in the finally
				// block.
				MyTimeTick(null,null);
				// The form stays hidden until PrzygotujOkno makes it visible.
				this.Visible = false;
				m_Connection.Open();
				myCommand = new OleDbCommand();
				try
				{
					myCommand.Connection = m_Connection;
					strSQL = "SELECT adr_NIP, adr_NazwaPelna FROM adr__Ewid";
					strSQL = strSQL + " WHERE (adr_TypAdresu = 8)";
					strSQL = strSQL + " AND (adr_IdObiektu = 1)";
					myCommand.CommandText = strSQL;
					myReader = myCommand.ExecuteReader();
					// Only the first row returned is used. With no row, the NIP and the company
					// name stay empty.
					if (myReader.Read())
					{
						myObject = myReader.GetValue(0);
						if (!Convert.IsDBNull(myObject))
							if (myObject.ToString().Length > 0)
								strNIP = myObject.ToString();

						string strNazwa = "";
						myObject = myReader.GetValue(1);
						if (!Convert.IsDBNull(myObject))
							if (myObject.ToString().Length > 0)
								strNazwa = myObject.ToString();
						
						// Carriage returns and line feeds become spaces so a multi-line name fits
						// the title bar. For example, "A\r\nB" becomes "A  B".
						for(int i = 0; i < strNazwa.Length; i++) 
						{
							if(strNazwa[i] == '\n' || strNazwa[i] == '\r') 
							{
								strNazwaFirmy += " ";
							} 
							else 
							{
								strNazwaFirmy += Convert.ToString(strNazwa[i]);
							}
						}

						if(strNazwaFirmy.Length > 0)
						{
							this.Text = this.Text + " - " + strNazwaFirmy;
						}
					}
					myReader.Close();

					//Ewolucja pracy programu
					DateTime maxDateDokExpiry = DateTime.Today;
					DateTime maxDateFinExpiry = DateTime.Today;
					// ISNULL with GETDATE makes an empty table yield the server's current date
					// instead of NULL.
					strSQL = "SELECT ISNULL(MAX(dok_DataWyst), GETDATE()) FROM dok__Dokument";
					myCommand.CommandText = strSQL;
					myObject = myCommand.ExecuteScalar();
					if (myObject != null && !Convert.IsDBNull(myObject))
								maxDateDokExpiry = (DateTime)myObject;

					strSQL = "SELECT ISNULL(MAX(nzf_Data), GETDATE()) FROM nz__Finanse";
					myCommand.CommandText = strSQL;
					myObject = myCommand.ExecuteScalar();
					if (myObject != null && !Convert.IsDBNull(myObject))
								maxDateFinExpiry = (DateTime)myObject;

					// dtMaxDataDok starts at today and ends as the latest of today, the newest
					// document date and the newest finance date.
					if(DateTime.Compare(maxDateDokExpiry, dtMaxDataDok) > 0)
						dtMaxDataDok = maxDateDokExpiry;
					
					if(DateTime.Compare(maxDateFinExpiry, dtMaxDataDok) > 0)
						dtMaxDataDok = maxDateFinExpiry;
				}
				finally
				{
					if (myCommand != null)
					{
						myCommand.Dispose();
					}
				}
				// Keeps digits only before hashing, so "123-456-78-90" becomes "1234567890".
				foreach (char c in strNIP)
				{
					if (Char.IsDigit(c))
						strPodmiotNIP += Convert.ToString(c);
				}
				if (strPodmiotNIP.Length > 0)
				{
					strPodmiotNIP = MD5(strPodmiotNIP);
				}

				if (Array.FindIndex(ar_strNIP, delegate(string A_strNIP) { return A_strNIP == strPodmiotNIP; }) == -1)
				{
					// A NIP not in the list is rejected once today is past the cut-off. It is also
					// rejected when any document or finance record is dated past the cut-off, even
					// if the local clock is earlier.
					if ((DateTime.Today.CompareTo(expiryDate) > 0) || (dtMaxDataDok.CompareTo(expiryDate) > 0))
					{
						MessageBox.Show(this, "Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP "+strNIP+".", "Niepoprawny numer NIP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						this.Close();
						return;
					}
				}

				PrzygotujOkno();
			}
			catch (System.Exception ex)
			{
				// Any failure while opening the connection, running the queries or preparing the
				// window ends in this message and closes the form.
				System.Windows.Forms.MessageBox.Show(
					/* Owner   */ this,
					/* Text    */ "Wystąpił błąd.\n" + ex.Message, 
					/* Caption */ "Błąd uruchomienia",
					/* Buttons */ MessageBoxButtons.OK,
					/* Icon    */ MessageBoxIcon.Error);
				this.Close();
			}
			finally
			{
				// This runs on every path, including the early Close returns. It enables the clock
				// timer and hides the wait panel.
				m_bFirst = false;
				myTime.Enabled = true;
				this.Cursor = oldCursor;
				panelWait.Visible = false;
				this.Refresh();
			}
		}

		/// <summary>
		/// Everything FrmMainLoad does once the licence check has passed: parameters, lists, grid and panel.
		/// </summary>
		private void PrzygotujOkno()
		{
			OleDbCommand myCommand = null;
			OleDbDataReader myReader = null;
			string strSQL = "";
			object[] arr = null;

			// Stores the original colours before MyColorTimeTick starts recolouring the button.
			// m_ButtonForeColor is the colour it restores.
			m_ButtonForeColor = cmdPobierzTowary.ForeColor;
			m_EditBackColor = txtPKWIU.BackColor;

			this.Cursor = Cursors.WaitCursor;
			myProgressBar.Visible = false;
			panelWait.Visible = true;
			this.Refresh();
			// Parameters reads from the already open connection. Its stored identifiers choose the
			// initial selection of each combo box below.
			m_Parameters = new Parameters(m_Connection);
			m_Parameters.Read();

			myCommand = new OleDbCommand();
			try
			{
				int nWybrany = 0;
				myCommand.Connection = m_Connection;
				strSQL = "SELECT mag_Id, mag_Symbol, mag_Nazwa FROM sl_Magazyn";
				strSQL = strSQL + " ORDER BY mag_Symbol";
				myCommand.CommandText = strSQL;
				myReader = myCommand.ExecuteReader();
				cmbMagazyn.Items.Clear();
				arr = new Object[3];
				// Entry 0 means any warehouse and carries value 0. The search loops start at index
				// 1, so a stored id can only match a real entry, and no match leaves entry 0
				// selected.
				cmbMagazyn.Items.Add(new ComboItem("[dowolny]", 0));
				while (myReader.Read())
				{
					myReader.GetValues(arr);
					cmbMagazyn.Items.Add(new ComboItem(arr[1].ToString() + " - " + arr[2].ToString(), int.Parse(arr[0].ToString())));
				}
				myReader.Close();
				nWybrany = 0;
				
				//przy pierwszym uruchomieniu
				//wykorzytywany jest zwrócony magazyn zawarty w liście rozwijającej
				if (m_Parameters.IdentyfikatorMagazynu == -1) {
					for (int i = 1; i < cmbMagazyn.Items.Count; i++) {
						if (((ComboItem)cmbMagazyn.Items[i]).Value == m_MagId) {
							nWybrany = i;
							break;
						}
					}
				} else {
					for (int i = 1; i < cmbMagazyn.Items.Count; i++) {
						if (((ComboItem)cmbMagazyn.Items[i]).Value == m_Parameters.IdentyfikatorMagazynu) {
							nWybrany = i;
							break;
						}
					}
				}

				// This is always true, because entry 0 was added before the loop.
				if (cmbMagazyn.Items.Count > 0)
					cmbMagazyn.SelectedIndex = nWybrany;

				strSQL = "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw";
				strSQL = strSQL + " ORDER BY grt_Nazwa";
				myCommand.CommandText = strSQL;
				myReader = myCommand.ExecuteReader();
				cmbGrupa.Items.Clear();
				arr = new Object[2];
				cmbGrupa.Items.Add(new ComboItem("[dowolna]", 0));
				while (myReader.Read())
				{
					myReader.GetValues(arr);
					cmbGrupa.Items.Add(new ComboItem(arr[1].ToString(), int.Parse(arr[0].ToString())));
				}
				myReader.Close();
				nWybrany = 0;
				for (int i = 1; i < cmbGrupa.Items.Count; i++)
				{
					if (((ComboItem)cmbGrupa.Items[i]).Value == m_Parameters.IdentyfikatorGrupyTowarowej)
					{
						nWybrany = i;
						break;
					}
				}
				if (cmbGrupa.Items.Count > 0)
					cmbGrupa.SelectedIndex = nWybrany;

				strSQL = "SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw";
				strSQL = strSQL + " ORDER BY ctw_Nazwa";
				myCommand.CommandText = strSQL;
				myReader = myCommand.ExecuteReader();
				cmbCecha.Items.Clear();
				arr = new Object[2];
				cmbCecha.Items.Add(new ComboItem("[dowolna]", 0));
				while (myReader.Read())
				{
					myReader.GetValues(arr);
					cmbCecha.Items.Add(new ComboItem(arr[1].ToString(), int.Parse(arr[0].ToString())));
				}
				myReader.Close();
				nWybrany = 0;
				for (int i = 1; i < cmbCecha.Items.Count; i++)
				{
					if (((ComboItem)cmbCecha.Items[i]).Value == m_Parameters.IdentyfikatorCechyTowarowej)
					{
						nWybrany = i;
						break;
					}
				}
				if (cmbCecha.Items.Count > 0)
					cmbCecha.SelectedIndex = nWybrany;
			}
			finally
			{
				if (myCommand != null)
				{
					myCommand.Dispose();
				}
			}
			
			cmbDataDostawy.SelectedIndex = 0;
			cmbOperacja.SelectedIndex = 0;
			cmbTyp.SelectedIndex = 0;
			// Binds the grid to the empty table shape from GetTableStructure, formats it, and
			// sorts it ascending by column 1.
			myResultGrid.DataSource = GetTableStructure();
			FormatujSiatke(myResultGrid);

			myResultGrid.SortAscent = true;
			myResultGrid.SortedColumn = 1;
			myResultGrid.MakeSort();

			// Set before CreateMyPanel and SetControlPositionAndWidth run.
			m_bSetControls = true;
			CreateMyPanel();
			SetControlPositionAndWidth(null, null);
			myPanel.Visible = true;
			this.ActiveControl = myResultGrid;
			myResultGrid.Focus();
			this.Visible = true;
			// Starts the blinking of cmdPobierzTowary.
			myColorTime.Enabled = true;
		}

		private void FrmMainResizeEnd(object sender, System.EventArgs e)
		{
			// Centres panelWait over the result grid after a resize.
			panelWait.Top = myResultGrid.Top + (myResultGrid.Height - panelWait.Height) / 2;
			panelWait.Left = myResultGrid.Left + (myResultGrid.Width - panelWait.Width) / 2;
			SetControlPositionAndWidth(null, null);
		}


		private void FrmMainKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// With no rows there is nothing to move through, so navigation keys are ignored.
			if (myResultGrid.Count == 0)
				return;
			if (e.KeyCode == Keys.Enter && m_bEdit)
				return;
			if (e.KeyCode == Keys.Up)
			{
				if (myResultGrid.CurrentRowIndex > 0)
					myResultGrid.CurrentRowIndex--;
				e.Handled = false;
			}
			else if (e.KeyCode == Keys.Down)
			{
				if (myResultGrid.CurrentRowIndex < myResultGrid.Count - 1)
					myResultGrid.CurrentRowIndex++;
				e.Handled = false;
			}
			else if (e.KeyCode == Keys.PageUp)
			{
				// PageUp moves 20 rows and clamps at the top. Row 15 goes to 0, and row 45 goes to
				// 25.
				if (myResultGrid.CurrentRowIndex < 20)
					myResultGrid.CurrentRowIndex = 0;
				else myResultGrid.CurrentRowIndex = myResultGrid.CurrentRowIndex - 20;
			}
			else if (e.KeyCode == Keys.PageDown)
			{
				// PageDown clamps at the last row. With 100 rows, row 85 goes to 99 because 85 >
				// 79, and row 50 goes to 70.
				if (myResultGrid.CurrentRowIndex > myResultGrid.Count - 21)
					myResultGrid.CurrentRowIndex = myResultGrid.Count - 1;
				else myResultGrid.CurrentRowIndex = myResultGrid.CurrentRowIndex + 20;
			}
			else if (e.KeyCode == Keys.Home)
			{
				myResultGrid.CurrentRowIndex = 0;
			}
			else if (e.KeyCode == Keys.End)
			{
				myResultGrid.CurrentRowIndex = myResultGrid.Count - 1;
			}
		}

		private void FrmMainFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (m_Filter != null)
			{
				m_Filter.Close();
				m_Filter.Dispose();
				m_Filter = null;
			}
			if (m_Connection != null)
			{
				// Closes the connection only if it is open, then disposes it in either case.
				if (m_Connection.State == System.Data.ConnectionState.Open)
					m_Connection.Close();
				m_Connection.Dispose();
			}
			m_SubiektGT = null;
		}

		private void MnZakonczClick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void MyTimeTick(object sender, System.EventArgs e)
		{
			lDataCzas.Text = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
		}


		private void MyColorTimeTick(object sender, System.EventArgs e)
		{
			// Each tick alternates between red and the colour saved in PrzygotujOkno.
			if (cmdPobierzTowary.ForeColor == Color.Red)
				cmdPobierzTowary.ForeColor = m_ButtonForeColor;
			else cmdPobierzTowary.ForeColor = Color.Red;
		}

		private void MyResultGridCurrentCellChanged(object sender, System.EventArgs e)
		{
			if (m_bProcessing)
				return;
			// Moving to another column in the same row does not refresh the info.
			if (myResultGrid.CurrentRowIndex == m_nCurrentRow)
				return;
			m_nCurrentRow = myResultGrid.CurrentRowIndex;
			WypelnijInfo();
		}

		private void CmdParametersClick(object sender, System.EventArgs e)
		{
			if (m_bProcessing)
				return;
			frmParametry myParametry = new frmParametry(m_Connection);
			Cursor oldCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			myParametry.ShowDialog(this);
			// After OK, the parameters are re-read, the combo-change handler is re-run, and the
			// panel is rebuilt and re-laid out. The dialog is disposed and the cursor restored
			// whatever the result.
			if (myParametry.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				m_Parameters.Read();
				ComboItemChange(null, null);
				CreateMyPanel();
				SetControlPositionAndWidth(null, null);
				this.Invalidate();
			}
			myParametry.Dispose();
			this.Cursor = oldCursor;
		}
	}
}
