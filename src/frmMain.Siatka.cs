/*
 * Builds and installs the read-only column layout of a GridView that lists goods with their stock
 * and prices. FormatujSiatke first reads up to ten price names from tw_Parametr on the shared
 * m_Connection to use as price column headers. It then opens a per-user registry key to restore
 * saved column widths and row height. It creates one column style for each data column, but adds
 * the name, unit, delivery date and ten price columns only when the matching m_Parameters flag is
 * set. Finally it replaces the grid's table styles with the new one, so the grid's dataView.Table
 * must already be bound and hold the mapped columns.
 */
using ADODB;
using Microsoft.Win32;
using Sirius;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;

namespace KalkulacjeCen
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        // Formatowanie siatki
        private void FormatujSiatke(GridView gv)
        {
            // The command uses the form's shared m_Connection and calls ExecuteReader without
            // opening it, so the connection must already be open when FormatujSiatke runs.
            OleDbCommand oCmd = new OleDbCommand();
            OleDbDataReader oReader = null;

            System.Windows.Forms.DataGridTableStyle ts = new System.Windows.Forms.DataGridTableStyle();
            DataGridColumnStyle cs;

            RegistryKey rsk = null;

            String cSQL = "";
            // par holds the ten price names read from tw_Parametr, in order twp_NazwaCeny1 to
            // twp_NazwaCeny10; slot k-1 becomes the header of column w_CenaK.
            object[] par;
            int width;

            int i;

            oCmd.Connection = m_Connection;

            // sprawdzam, jakie nazwy cen zdefiniowano w paramterach magzynu
            cSQL = "SELECT " +
                "twp_NazwaCeny1, " +
                "twp_NazwaCeny2, " +
                "twp_NazwaCeny3, " +
                "twp_NazwaCeny4, " +
                "twp_NazwaCeny5, " +
                "twp_NazwaCeny6, " +
                "twp_NazwaCeny7, " +
                "twp_NazwaCeny8, " +
                "twp_NazwaCeny9, " +
                "twp_NazwaCeny10 ";
            // The query has no WHERE clause, and only the first row it returns is read below.
            cSQL = cSQL + " FROM tw_Parametr";
            oCmd.CommandText = cSQL;
            oReader = oCmd.ExecuteReader();
            par = new object[10];

            // Every slot is preset to an empty string, so if the query returns no row each
            // par[i].ToString() is "" and each price header falls back to its fixed name such as
            // "Cena1".
            for (i = 0; i < par.Length; i++)
            {
                par[i] = "";
            }

            if (oReader.Read())
            {
                // GetValues copies the row's fields into par in column order; a database NULL
                // arrives as DBNull.Value, whose ToString() is also "", so it falls back to the
                // fixed header too.
                oReader.GetValues(par);
            }
            // The reader is closed before the rest of the method, so the connection is not left
            // holding an open reader.
            oReader.Close();

            // Saved layout lives under HKEY_CURRENT_USER in AppRegistryKey + "\Lista", for example
            // "<AppRegistryKey>\Lista".
            gv.RegisterPrefsPath = AppRegistryKey + "\\Lista";

            if (gv.RegisterPrefsPath != null && gv.RegisterPrefsPath != "")
            {
                // CreateSubKey opens the key or creates it if absent, so on first run the key is
                // empty and every GetValue below returns its default.
                rsk = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);
            }

            // kolumna strzałek
            cs = new ArrowColumn(gv);
            // The arrow column has a fixed width of 20; it is neither restored from the registry
            // nor wired to SetControlPositionAndWidth.
            cs.Width = 20;
            ((ArrowColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Id");
            // ListNumber is the position of the mapped column in the bound table, taken with
            // Columns.IndexOf, which yields -1 if the table has no such column.
            cs.MappingName = "w_Id";
            cs.HeaderText = "";
            ts.GridColumnStyles.Add(cs);

            // Symbol
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                // GetValue returns the stored value or the default 130. Converting it with
                // ToString and TryParse accepts a value stored either as a number or as text. For
                // example, a stored 150 gives a width of 150, a missing value gives 130, and a
                // stored "abc" fails to parse, so the column keeps its own width.
                if (Int32.TryParse(rsk.GetValue("Column1", 130).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Symbol");
            cs.MappingName = "w_Symbol";
            cs.HeaderText = "Symbol";
            // Each resizable column reports width changes to SetControlPositionAndWidth.
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
            ts.GridColumnStyles.Add(cs);

            // Nazwa
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                // Registry names follow the column's fixed place in the full list (Column1 Symbol
                // … Column17 card price), not its visible position, so hiding a column never
                // shifts the widths saved for the others.
                if (Int32.TryParse(rsk.GetValue("Column2", 200).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Nazwa");
            cs.MappingName = "w_Nazwa";
            cs.HeaderText = "Nazwa";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            // The name column is fully built and its handler attached even when WidocznoscNazwy is
            // false; it is then simply not added to the table style, so the grid does not show it.
            if (m_Parameters.WidocznoscNazwy)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // Jednostka miary
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column3", 50).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Jm");
            cs.MappingName = "w_Jm";
            cs.HeaderText = "J.m.";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            // WidocznoscJm controls whether the unit column is shown, in the same way as the name
            // column above.
            if (m_Parameters.WidocznoscJm)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // Data dostawy
            cs = new DateColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column4", 100).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((DateColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_DataDostawy");
            cs.MappingName = "w_DataDostawy";
            // The delivery date column uses the format dd-MM-yyyy, i.e. two-digit day, two-digit
            // month and four-digit year separated by dashes.
            cs.HeaderText = "Data dostawy";
            ((DateColumn)cs).StringFormat = "dd-MM-yyyy";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            // WidocznoscDatyDostawy controls whether the delivery date column is shown.
            if (m_Parameters.WidocznoscDatyDostawy)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // stan
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column5", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Stan");
            cs.MappingName = "w_Stan";
            // Stock is right-aligned with "{0:#,##0.000}", i.e. digit grouping and three decimals:
            // 1234.5 is displayed as 1,234.500, using the current culture's separators.
            cs.HeaderText = "Stan";
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.000}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            // The stock column is added unconditionally, as are the delivery price and card price
            // columns below.
            ts.GridColumnStyles.Add(cs);

            // cena dostawy
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column6", 125).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_CenaDostawy");
            cs.MappingName = "w_CenaDostawy";
            cs.HeaderText = "Cena dostawy";
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            ts.GridColumnStyles.Add(cs);

            // cena 1
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column7", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena1");
            cs.MappingName = "w_Cena1";
            // The header comes from the first configured price name when it is non-empty;
            // otherwise it is "Cena1". Blocks 2 to 10 repeat this pattern with par[1]..par[9] and
            // registry names Column8..Column16, each defaulting to a width of 80.
            if (par[0].ToString().Length > 0)
            {
                cs.HeaderText = par[0].ToString();
            }
            else
            {
                cs.HeaderText = "Cena1";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            // ObslugaCeny1 controls whether price 1 is shown; each later price column has its own
            // ObslugaCenyN flag.
            if (m_Parameters.ObslugaCeny1)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 2
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column8", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena2");
            cs.MappingName = "w_Cena2";
            if (par[1].ToString().Length > 0)
            {
                cs.HeaderText = par[1].ToString();
            }
            else
            {
                cs.HeaderText = "Cena2";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            // Only price levels enabled in m_Parameters get a visible column; disabled ones are
            // built and then left out.
            if (m_Parameters.ObslugaCeny2)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 3
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column9", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena3");
            cs.MappingName = "w_Cena3";
            if (par[2].ToString().Length > 0)
            {
                cs.HeaderText = par[2].ToString();
            }
            else
            {
                cs.HeaderText = "Cena3";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            if (m_Parameters.ObslugaCeny3)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 4
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column10", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena4");
            cs.MappingName = "w_Cena4";
            if (par[3].ToString().Length > 0)
            {
                cs.HeaderText = par[3].ToString();
            }
            else
            {
                cs.HeaderText = "Cena4";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            if (m_Parameters.ObslugaCeny4)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 5
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column11", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena5");
            cs.MappingName = "w_Cena5";
            if (par[4].ToString().Length > 0)
            {
                cs.HeaderText = par[4].ToString();
            }
            else
            {
                cs.HeaderText = "Cena5";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            if (m_Parameters.ObslugaCeny5)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 6
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column12", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena6");
            cs.MappingName = "w_Cena6";
            if (par[5].ToString().Length > 0)
            {
                cs.HeaderText = par[5].ToString();
            }
            else
            {
                cs.HeaderText = "Cena6";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            if (m_Parameters.ObslugaCeny6)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 7
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column13", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena7");
            cs.MappingName = "w_Cena7";
            if (par[6].ToString().Length > 0)
            {
                cs.HeaderText = par[6].ToString();
            }
            else
            {
                cs.HeaderText = "Cena7";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            if (m_Parameters.ObslugaCeny7)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 8
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column14", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena8");
            cs.MappingName = "w_Cena8";
            if (par[7].ToString().Length > 0)
            {
                cs.HeaderText = par[7].ToString();
            }
            else
            {
                cs.HeaderText = "Cena8";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            if (m_Parameters.ObslugaCeny8)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 9
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column15", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena9");
            cs.MappingName = "w_Cena9";
            if (par[8].ToString().Length > 0)
            {
                cs.HeaderText = par[8].ToString();
            }
            else
            {
                cs.HeaderText = "Cena9";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            if (m_Parameters.ObslugaCeny9)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena 10
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                if (Int32.TryParse(rsk.GetValue("Column16", 80).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Cena10");
            cs.MappingName = "w_Cena10";
            if (par[9].ToString().Length > 0)
            {
                cs.HeaderText = par[9].ToString();
            }
            else
            {
                cs.HeaderText = "Cena10";
            }
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            if (m_Parameters.ObslugaCeny10)
            {
                ts.GridColumnStyles.Add(cs);
            }

            // cena kartotekowa
            cs = new TextColumn(gv, gv.Font);
            if (rsk != null)
            {
                // The card price column reads Column17 with a default width of 135 and, like the
                // stock column, is always added.
                if (Int32.TryParse(rsk.GetValue("Column17", 135).ToString(), out width))
                {
                    cs.Width = width;
                }
            }
            ((TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_CenaKartotekowa");
            cs.MappingName = "w_CenaKartotekowa";
            cs.HeaderText = "Cena kartotekowa";
            ((TextColumn)cs).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs).StringFormat = "{0:#,##0.00}";
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);

            ts.GridColumnStyles.Add(cs);

            // wylicz wysokość wiersza
            if (Int32.TryParse(rsk.GetValue("RowHeight", (int)(Font.GetHeight() * 1.25) * gv.RowLines).ToString(), out width))
            {
                gv.RowHeight = width;
            }
            // The registry key is closed only after its last read; every column width and the row
            // height have been taken by this point.
            rsk.Close();
            // Clearing first leaves the new style as the only one in the grid's collection,
            // replacing any earlier layout.
            gv.TableStyles.Clear();

            // Sorting is switched off and ReadOnly is set, so the grid is display-only.
            ts.AllowSorting = false;
            ts.AlternatingBackColor = Color.FromArgb(240, 240, 240);
            ts.BackColor = Color.White;
            ts.ColumnHeadersVisible = true;
            // The style is attached to gv before its colours and mapping are set and before it is
            // added to TableStyles.
            ts.DataGrid = gv;
            ts.ForeColor = gv.ForeColor;
            ts.GridLineColor = Color.FromArgb(231, 231, 234);
            ts.HeaderBackColor = Color.Gray;
            ts.HeaderForeColor = Color.FromArgb(255, 255, 255);
            // The grid applies a table style only when its MappingName equals the name of the
            // bound list, so this takes the name of the table behind gv.dataView.
            ts.MappingName = gv.dataView.Table.TableName;
            ts.ReadOnly = true;
            // Row headers are hidden and given zero width, so the arrow column is the leftmost
            // visible column.
            ts.RowHeadersVisible = false;
            ts.RowHeaderWidth = 0;
            ts.SelectionBackColor = Color.FromArgb(12, 7, 169);
            ts.SelectionForeColor = Color.FromArgb(255, 255, 255);
            // The style is added last, after all its column styles and properties are in place, so
            // the grid picks up the complete layout in one step.
            gv.TableStyles.Add(ts);
        }
    }
}
