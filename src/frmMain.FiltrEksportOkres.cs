/*
 * Builds a DataView row filter from the filter dialog's fields and applies it to the result grid,
 * switches filtering on and off through two radio buttons, exports the visible grid rows to an
 * XLSX sheet with column sums, and turns a delivery-date combo choice into a from/to date range.
 * Both radio handlers end in Filtruj, which rebuilds the whole filter string each time. m_Filter
 * holds the dialog between filter runs until filtering is turned off. m_bProcessing blocks the
 * date handler and repeat exports while an export runs. The date handler fills m_dtDateFrom and
 * m_dtDateTo, shows them through SetLabelValue, then calls ComboItemChange.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

using Sirius;

using InsERT;
using ADODB;

namespace KalkulacjeCen
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : Form
	{
        #region Methods (9) 

        /// <summary>
        /// Hashes the UTF-8 bytes of the text and returns the 16 hash bytes as 32 lowercase hex
        /// characters, two per byte, so a byte of 15 becomes "0f". Any exception during hashing
        /// yields an empty string instead of propagating.
        /// </summary>
        private string MD5 (string A_strText)
		{
			StringBuilder    sb     = null;
			byte[]           hash   = null;
			string           sTemp  = "";

			try
			{
				MD5CryptoServiceProvider md5 = new 
					MD5CryptoServiceProvider();
				hash = System.Text.Encoding.UTF8.GetBytes(A_strText);
				hash = md5.ComputeHash(hash);
				sb = new StringBuilder();

				foreach (byte t in hash)
				{
					sb.Append(t.ToString("x2").ToLower());
				}
				sTemp = sb.ToString();
			}
			catch(Exception)
			{
				sTemp = "";
			}
			return sTemp;
		} // MD5()

		/// <summary>
		/// For example, a'b* becomes a''b[*], which the LIKE clause then matches literally.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			// Doubling single quotes keeps user text inside the quoted LIKE literal of a DataView
			// filter, and brackets make *, %, [ and ] plain characters rather than wildcards.
			return System.Text.RegularExpressions.Regex.Replace(value.Replace("'", "''"), @"[*%\[\]]", "[$0]");
		}

		private void Filtruj()
		{
			// The string always starts with one condition, so each optional clause below can be
			// appended with a leading AND. Rows whose w_Id is -1000 are never shown, filtered or
			// not.
			string  fltBuffer = "(w_Id <> -1000)";
			double  fltDouble = 0;

			// With no dialog, only the base condition is applied, which is how RbNoFilterClick
			// clears all criteria.
			if (m_Filter != null)
			{
				if (m_Filter.txtSymbol.Text.Trim().Length > 0)
				{
					fltBuffer += " AND (w_Symbol LIKE '%"+EscapeFilterValue(m_Filter.txtSymbol.Text.Trim())+"%')";
				}

				if (m_Filter.txtNazwa.Text.Trim().Length > 0)
				{
					fltBuffer += " AND (w_Nazwa LIKE '%"+EscapeFilterValue(m_Filter.txtNazwa.Text.Trim())+"%')";
				}

				if (m_Filter.txtOpis.Text.Trim().Length > 0)
				{
					fltBuffer += " AND (w_Opis LIKE '%"+EscapeFilterValue(m_Filter.txtOpis.Text.Trim())+"%')";
				}

				// A custom-field clause needs both text and a chosen field. The item's Value picks
				// the column suffix, so Value 3 filters on w_Pole3.
				if (m_Filter.txtPoleWlasne.Text.Trim().Length > 0 && m_Filter.cmbPoleWlasne.SelectedIndex >= 0)
				{
					fltBuffer += String.Format(" AND (w_Pole{1} LIKE '%{0}%')", EscapeFilterValue(m_Filter.txtPoleWlasne.Text.Trim()), ((ComboItem)(m_Filter.cmbPoleWlasne.SelectedItem)).Value);
				}
 
				// The comparison operator is copied as shown in the combo. The number is parsed
				// with the current culture, and any comma is turned into a dot because DataView
				// expressions read a dot as the decimal point. For example, with the combo showing
				// >=, input parsed as twelve and a half gives (w_Stan >= 12.5). Text that does not
				// parse adds no clause.
				if (m_Filter.txtStan.Text.Trim().Length > 0 && Double.TryParse(m_Filter.txtStan.Text.Trim(), out fltDouble))
				{
					fltBuffer += " AND (w_Stan "+m_Filter.cmbStan.Text.Trim()+" "+fltDouble.ToString().Replace(',', '.')+")";
				}
 
				if (m_Filter.txtMarzaKartotekowa.Text.Trim().Length > 0 && Double.TryParse(m_Filter.txtMarzaKartotekowa.Text.Trim(), out fltDouble))
				{
					fltBuffer += " AND (w_MarzaKartotekowa "+m_Filter.cmbMarzaKartotekowa.Text.Trim()+" "+fltDouble.ToString().Replace(',', '.')+")";
				}

				// Only margins 1 to 10 that ObslugaCeny enables and that have a txtMarza{i}
				// control on the dialog are considered. Each takes its operator from the
				// cmbMarza{i} control with the same number.
				for (int i = 1; i <= 10; i++)
				{
					if (m_Parameters.ObslugaCeny(i) && m_Filter.Controls.ContainsKey(String.Format("txtMarza{0}", i)) 
						&& m_Filter.Controls[String.Format("txtMarza{0}", i)].Text.Trim().Length > 0 
						&& Double.TryParse(m_Filter.Controls[String.Format("txtMarza{0}", i)].Text.Trim(), out fltDouble))
					{
						fltBuffer += String.Format(" AND (w_Marza{0} {1} {2})", i, m_Filter.Controls[String.Format("cmbMarza{0}", i)].Text.Trim(), fltDouble.ToString().Replace(',', '.'));
					}
				}
			}
			// Setting RowFilter replaces the previous filter entirely rather than narrowing it.
			myResultGrid.dataView.RowFilter = fltBuffer;
			// With rows left, m_nCurrentRow is reset to -1 before the cell-change handler is
			// called directly with null arguments. With no rows, CzyscInfo runs instead.
			if (myResultGrid.dataView.Count > 0)
			{
				m_nCurrentRow = -1;
				this.MyResultGridCurrentCellChanged(null, null);
			}
			else
			{
				this.CzyscInfo();
			}
		} // Filtruj()

		/// <summary>
		/// The dialog is created once and reused, so earlier criteria remain when it reopens. Any
		/// result other than OK falls back to the no-filter state, which also disposes the dialog.
		/// </summary>
		private void RbFilterClick(object sender, EventArgs e)
		{
			this.rbFilter.Checked = true;
			this.rbNoFilter.Checked = false;

			if (m_Filter == null)
			{
				m_Filter = new frmFilter(m_Parameters, m_Connection);
			}
			m_Filter.ShowDialog(this);
			if (m_Filter.DialogResult == DialogResult.OK)
			{
				this.Filtruj();

			}
			else
			{
				this.RbNoFilterClick(null, null);
			}
		} // RbFilterClick()

		/// <summary>
		/// Disposing and nulling the dialog makes Filtruj apply only the base condition. The next
		/// RbFilterClick then builds a new dialog instance.
		/// </summary>
		private void RbNoFilterClick(object sender, EventArgs e)
		{
			this.rbFilter.Checked = false;
			this.rbNoFilter.Checked = true;

			if (m_Filter != null)
			{
				m_Filter.Close();
				m_Filter.Dispose();
				m_Filter = null;
			}
			this.Filtruj();
		} // RbNoFilterClick()

		/// <summary>
		/// Nothing happens while an export is already running or when the filtered grid has no
		/// rows.
		/// </summary>
		private void CmdExportClick(object sender, EventArgs e)
		{
			if (m_bProcessing)
			{
				return;
			}
            if (this.myResultGrid.Count == 0)
			{
				return;
			}

			string sFileName = String.Empty;

			mySaveFileDialog.FileName = sFileName;
			if (mySaveFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			sFileName = mySaveFileDialog.FileName;
			if (String.IsNullOrEmpty(sFileName))
			{
				return;
			}
			// The previous cursor is saved so the finally block can restore it. If the export
			// throws, the finally block still resets the busy state, and the exception propagates
			// without the success message.
			Cursor oCursor = this.Cursor;
			
			this.Cursor = Cursors.WaitCursor;
			m_bProcessing = true;
			lWait.Visible = true;
			this.Refresh();

			try
			{
				// An existing file is deleted so the package starts a new workbook instead of
				// loading the old one.
				if (File.Exists(sFileName))
				{
					File.Delete(sFileName);
				}
				using (OfficeOpenXml.ExcelPackage p = new OfficeOpenXml.ExcelPackage(new FileInfo(sFileName)))
				{
					OfficeOpenXml.ExcelWorksheet sheet = p.Workbook.Worksheets.Add("KalkulacjeCen");
					sheet.PrinterSettings.Orientation = OfficeOpenXml.eOrientation.Landscape;
                    int row = 1;
                    // Grid column style i goes to sheet column i, with sheet columns numbered from
                    // 1. Style 0 is never exported.
                    for (int i = 1; i < this.myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
                    {
                        sheet.Cells[row, i].Value = this.myResultGrid.TableStyles[0].GridColumnStyles[i].HeaderText;
                    }
                    using (OfficeOpenXml.ExcelRange r = sheet.Cells[row, 1, row, this.myResultGrid.TableStyles[0].GridColumnStyles.Count + 1])
					{
						r.Style.Font.Bold = true;
					}
                    // Rows come from the DataView, so only filtered rows are written, in view
                    // order. View row j lands on sheet row j + 2, under the header.
                    for (int j = 0; j < this.myResultGrid.Count; j++)
					{
						row++;
                        for (int i = 1; i < this.myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
						{
                            // Decimal values stay numbers, so the SUM formulas below add them; the
                            // rest is written as text.
                            object oWartosc = this.myResultGrid.dataView[j][this.myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName];
                            sheet.Cells[row, i].Value = oWartosc is decimal ? oWartosc : oWartosc.ToString();
						}
					}
					// Skipping two rows leaves one blank row before the totals. With 5 data rows
					// in rows 2 to 6, row becomes 8 and each total sums rows 2 to 6.
					row += 2;
                    for (int i = 1; i < this.myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
					{
                        // Whether a column gets a total depends only on the type of its value in
                        // the first view row.
                        object oRow = this.myResultGrid.dataView[0][this.myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName];
						if (oRow != null && oRow.GetType() == typeof(decimal))
						{
							using (OfficeOpenXml.ExcelRange r = sheet.Cells[2, i, row - 2, i])
							{
								sheet.Cells[row, i].Formula = String.Format("SUM({0})", r.Address);
							}
						}
					}

                    // Column widths are fitted over everything from the header down to the totals
                    // row.
                    using (OfficeOpenXml.ExcelRange r = sheet.Cells[1, 1, row, this.myResultGrid.TableStyles[0].GridColumnStyles.Count + 1])
					{
						r.AutoFitColumns();
					}
					row += 2;

					p.Save();
				}
			}
			finally
			{
				m_bProcessing = false;
				lWait.Visible = false;
				this.Cursor = oCursor;
				this.Refresh();
			}
			
			// Reached only when saving did not throw.
			MessageBox.Show(this, "Eksport został wykonany poprawnie.", "Eksport do pliku XLSX", MessageBoxButtons.OK, MessageBoxIcon.Information);
		} // CmdExportClick()

        /// <summary>
        /// When disposing, the components container is released before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// m_bFirst lets code change the selection without this handler acting on it, as in the
        /// cancel branches below.
        /// </summary>
        private void CmbDataDostawySelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bFirst)
            {
                return;
            }

            if (this.m_bProcessing)
            {
                return;
            }

            switch (this.cmbDataDostawy.SelectedIndex)
            {
                case 0: // today
                    m_dtDateFrom = DateTime.Today;
                    m_dtDateTo = DateTime.Today;
                    break;
                case 1: // this week
                    // DayOfWeek counts Sunday as 0. On a Wednesday (3), the range runs from the
                    // Sunday three days back to the Sunday four days ahead.
                    m_dtDateFrom = DateTime.Today.AddDays(-1 * Convert.ToInt32(DateTime.Today.DayOfWeek));
                    m_dtDateTo = DateTime.Today.AddDays(7 - Convert.ToInt32(DateTime.Today.DayOfWeek));
                    break;
                case 2: // this month
                    // On day 17 of a 30-day month, this goes back 16 days to day 1 and forward 13
                    // days to day 30.
                    m_dtDateFrom = DateTime.Today.AddDays(-1 * DateTime.Today.Day + 1);
                    m_dtDateTo = DateTime.Today.AddDays(DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month) - DateTime.Today.Day);
                    break;
                case 3: // this quarter
                    switch (DateTime.Today.Month)
                    {
                        case 1:
                        case 2:
                        case 3:
                            m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
                            m_dtDateTo = new DateTime(DateTime.Today.Year, 3, 31);
                            break;
                        case 4:
                        case 5:
                        case 6:
                            m_dtDateFrom = new DateTime(DateTime.Today.Year, 4, 1);
                            m_dtDateTo = new DateTime(DateTime.Today.Year, 6, 30);
                            break;
                        case 7:
                        case 8:
                        case 9:
                            m_dtDateFrom = new DateTime(DateTime.Today.Year, 7, 1);
                            m_dtDateTo = new DateTime(DateTime.Today.Year, 9, 30);
                            break;
                        case 10:
                        case 11:
                        case 12:
                            m_dtDateFrom = new DateTime(DateTime.Today.Year, 10, 1);
                            m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);
                            break;
                    }
                    break;
                case 4: // this year
					m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
                    m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);

                    break;
                // This covers seven days back through today, so eight calendar days in all.
                case 5: // last week
                    m_dtDateFrom = DateTime.Today.AddDays(-7);
                    m_dtDateTo = DateTime.Today;
                    break;
                case 6: // last 30 days
                    m_dtDateFrom = DateTime.Today.AddDays(-30);
                    m_dtDateTo = DateTime.Today;
                    break;
                case 7: // any month
                    // The true flag is used for the month choice and false for the free period
                    // below. The dialog opens with the current range. On cancel, the previous
                    // index is restored under m_bFirst so the re-raised event returns at once, and
                    // the range, label and data are left untouched.
                    var f = new frmOkres(true, m_dtDateFrom, m_dtDateTo);
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        m_dtDateFrom = f.GetDateFrom();
                        m_dtDateTo = f.GetDateTo();
                    }
                    else
                    {
                        this.m_bFirst = true;
                        this.cmbDataDostawy.SelectedIndex = this._dateLastSelected;
                        this.m_bFirst = false;
                        return;
                    }
                    break;
                case 8: // any period
                    f = new frmOkres(false, m_dtDateFrom, m_dtDateTo);
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        m_dtDateFrom = f.GetDateFrom();
                        m_dtDateTo = f.GetDateTo();
                    }
                    else
                    {
                        this.m_bFirst = true;
                        this.cmbDataDostawy.SelectedIndex = this._dateLastSelected;
                        this.m_bFirst = false;
                        return;
                    }
                    break;
            }
            // The index is remembered so a later cancelled dialog can return to it.
            this._dateLastSelected = this.cmbDataDostawy.SelectedIndex;
            this.SetLabelValue();
            this.ComboItemChange(null, null);
        }


        /// <summary>
        /// Shows the range as "od" from-date "do" to-date, each formatted dd-MM-yyyy.
        /// </summary>
        private void SetLabelValue()
        {
            lOkres.Text = "od ";
            lOkres.Text += m_dtDateFrom.ToString("dd-MM-yyyy");
            lOkres.Text += " do ";
            lOkres.Text += m_dtDateTo.ToString("dd-MM-yyyy");
        }

        /// <summary>
        /// ComboItemChange runs on both ticking and unticking, so switching the date condition off
        /// also refreshes.
        /// </summary>
        private void CheckDataDostawyCheckedChanged(object sender, EventArgs e)
        {
            this.cmbDataDostawy.Enabled = this.checkDataDostawy.Checked;
            this.ComboItemChange(null, null);
        }

        #endregion Methods 
	} // frmMain
}
