/*
 * Button handlers of the main price form: one loads products, prices, VAT rates and documents from
 * the database and builds the result grid, and the others act on that grid. The loader reads four
 * lookup tables whole into DataViews, runs one filtered product query, then joins everything in
 * memory by re-filtering the lookups for each product row. The other handlers read the current
 * grid row or every grid row, turn entered or adjusted prices into net/gross pairs, and pass them
 * to ZmienCene or ZmienCeneKartotekowa. All handlers share the m_bProcessing flag so that none
 * runs while the loader is busy. m_Parameters decides whether the net or the gross price is the
 * edited one and how results are rounded.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using ADODB;

using Sirius;

using InsERT;

namespace KalkulacjeCen
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Fills a fresh result table with one row per product, or per stock movement in delivery
        /// mode, using fixed column positions: 0-6 hold id, symbol, name, unit, date, remaining
        /// quantity and cost; 7-17 hold the chosen price set, levels 1-10 then 0; 18-23 hold ids,
        /// codes and VAT; 24-26 hold the document; 27-37 hold the other price set; 38-48 hold
        /// margins; 49-57 hold the description and extra fields. The table from GetTableStructure
        /// therefore needs at least 58 columns, or the index writes throw.
        /// </summary>
        private void CmdPobierzTowaryClick(object sender, System.EventArgs e)
        {
            DataView dvTowar;
            DataView dvTowarCena;
            DataView dvTowarCecha;
            DataView dvStawkaVat;
            DataView dvWynik;
            DataView dvDokument;
            Cursor myCursor;

            object[] objRow;

            string strSQL;

            long nMagID;
            long nGrupaID;
            long nCechaID;

            int nI;

            double ckZ;
            double z;          

            // Application.DoEvents is called throughout the load, so a second click could re-enter
            // this method mid-run; the flag makes that click return at once.
            if (m_bProcessing)
            {
                return;
            }

            m_bProcessing = true;
            myColorTime.Enabled = false;
            cmdPobierzTowary.ForeColor = m_ButtonForeColor;

            // The previous cursor is kept so it can be restored once the grid is filled.
            myCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            myProgressBar.Visible = false;
            panelWait.Visible = true;
            // Forces the wait panel to paint before the blocking queries start.
            this.Refresh();

            //
            // Pobieranie cen
            //
            strSQL = "SELECT tc_IdTowar, tc_CenaNetto0, tc_CenaBrutto0, tc_CenaNetto1, tc_CenaNetto2, tc_CenaNetto3, tc_CenaNetto4,";
            strSQL += " tc_CenaNetto5, tc_CenaNetto6, tc_CenaNetto7, tc_CenaNetto8, tc_CenaNetto9, tc_CenaNetto10,";
            strSQL += " tc_CenaBrutto1, tc_CenaBrutto2, tc_CenaBrutto3, tc_CenaBrutto4, tc_CenaBrutto5, tc_CenaBrutto6,";
            strSQL += " tc_CenaBrutto7, tc_CenaBrutto8, tc_CenaBrutto9, tc_CenaBrutto10 FROM tw_Cena";
            // All price rows are loaded in one query and later narrowed per product with RowFilter
            // on tc_IdTowar. The column list passed must name the selected columns.
            dvTowarCena = GetDataView(strSQL, new string[] { "tc_IdTowar", "tc_CenaNetto0", "tc_CenaBrutto0", "tc_CenaNetto1", "tc_CenaNetto2", "tc_CenaNetto3", "tc_CenaNetto4", "tc_CenaNetto5", "tc_CenaNetto6", "tc_CenaNetto7", "tc_CenaNetto8", "tc_CenaNetto9", "tc_CenaNetto10", "tc_CenaBrutto1", "tc_CenaBrutto2", "tc_CenaBrutto3", "tc_CenaBrutto4", "tc_CenaBrutto5", "tc_CenaBrutto6", "tc_CenaBrutto7", "tc_CenaBrutto8", "tc_CenaBrutto9", "tc_CenaBrutto10" });
            // Lets the form repaint and handle input between the long queries.
            Application.DoEvents();

            //
            // Pobieranie cech
            //
            strSQL = "SELECT cht_IdTowar, cht_IdCecha FROM tw_CechaTw";
            dvTowarCecha = GetDataView(strSQL, new string[] { "cht_IdTowar", "cht_IdCecha" });
            Application.DoEvents();

            //
            // Pobieranie stawek Vat
            //
            strSQL = "SELECT vat_Id, vat_Nazwa, vat_Stawka FROM sl_StawkaVAT";
            dvStawkaVat = GetDataView(strSQL, new string[] { "vat_Id", "vat_Nazwa", "vat_Stawka" });
            Application.DoEvents();

            //
            // Pobieranie dokumentów
            //
            strSQL = "SELECT dok_Id, dok_NrPelny, adrh_Nazwa FROM dok__Dokument LEFT JOIN adr_Historia ON dok__Dokument.dok_OdbiorcaAdreshId=adr_Historia.adrh_Id";
            // Only documents whose dok_Typ is in this fixed list are loaded, so a mr_DoId pointing
            // at any other type finds no match later.
            strSQL += " WHERE dok_Typ IN (1, 3, 5, 6, 9, 10, 12, 14, 35, 36)";
            dvDokument = GetDataView(strSQL, new string[] { "dok_Id", "dok_NrPelny", "adrh_Nazwa" });
            Application.DoEvents();

            // Both branches select the same column names, so the loop below reads either result
            // unchanged. The product-list branch fills mr_Id with tw_Id, leaves mr_Data and
            // mr_DoId NULL, sets mw_Cena to 0 and takes the remaining quantity from st_Stan.
            if (checkDataDostawy.Checked)   // wykaz z dokumentów dostawy
            {
                strSQL = "SELECT tw_Id, tw_Symbol, tw_Nazwa, tw_JednMiary, tw_PKWiU, tw_SWW, tw_IdVatSp, tw_IdVatZak, mr_Id, mr_Data, mr_Pozostalo, mr_DoId, mw_Cena, tw_Opis, tw_Pole1, tw_Pole2, tw_Pole3, tw_Pole4, tw_Pole5, tw_Pole6, tw_Pole7, tw_Pole8";
                strSQL += " FROM dok_MagRuch INNER JOIN tw__Towar ON dok_MagRuch.mr_TowId = tw__Towar.tw_Id INNER JOIN dok_MagWart AS w_MagWart ON dok_MagRuch.mr_SeriaId = w_MagWart.mw_SeriaId";
                strSQL += " WHERE (mr_Pozostalo > 0)";
                strSQL += " AND (mr_MagId IS NOT NULL)";
                // For each series, the subquery keeps only the newest dok_MagWart row, ordered by
                // mw_Data and then by mw_PozId as a tie-break. Each movement row therefore carries
                // a single mw_Cena.
                strSQL += " AND (w_MagWart.mw_PozId IN (SELECT TOP 1 mw_PozId FROM dok_MagWart AS k_MagWart WHERE k_MagWart.mw_SeriaId = w_MagWart.mw_SeriaId ORDER BY k_MagWart.mw_Data DESC, k_MagWart.mw_PozId DESC))";
                // The combo must hold a ComboItem. A value that is not a number, or is 0 or less,
                // adds no warehouse filter.
                if (long.TryParse(((ComboItem)cmbMagazyn.SelectedItem).Value.ToString(), out nMagID))
                {
                    if (nMagID > 0)
                    {
                        strSQL += " AND (mr_MagId = " + nMagID.ToString() + ")";
                    }
                }
                // Both ends of the date range are inclusive and are written into the SQL as
                // dd-MM-yyyy literals.
                strSQL += string.Format(" AND (mr_Data >= '{0}') AND (mr_Data <= '{1}')", m_dtDateFrom.ToString("dd-MM-yyyy"), m_dtDateTo.ToString("dd-MM-yyyy"));
            }
            else                            // wykaz z towarów
            {
                strSQL = "SELECT tw_Id, tw_Symbol, tw_Nazwa, tw_JednMiary, tw_PKWiU, tw_SWW, tw_IdVatSp, tw_IdVatZak, tw_Id AS mr_Id, NULL AS mr_Data, st_Stan AS mr_Pozostalo, NULL AS mr_DoId, 0 AS mw_Cena, tw_Opis, tw_Pole1, tw_Pole2, tw_Pole3, tw_Pole4, tw_Pole5, tw_Pole6, tw_Pole7, tw_Pole8";
                // The tw_Id > 0 condition gives this query a WHERE clause, so every later filter
                // can be appended with AND in either mode.
                strSQL += " FROM tw__Towar INNER JOIN tw_Stan ON tw__Towar.tw_Id = tw_Stan.st_TowId WHERE tw_Id > 0";
                if (long.TryParse(((ComboItem)cmbMagazyn.SelectedItem).Value.ToString(), out nMagID))
                {
                    if (nMagID > 0)
                    {
                        strSQL += " AND (st_MagId = " + nMagID.ToString() + ")";
                    }
                }
            }

            // The group filter follows the same rule as the warehouse filter: it is added only
            // when the value parses to a number above 0.
            if (long.TryParse(((ComboItem)cmbGrupa.SelectedItem).Value.ToString(), out nGrupaID))
            {
                if (nGrupaID > 0)
                {
                    strSQL += " AND (tw_IdGrupa = " + nGrupaID.ToString() + ")";
                }
            }

            // Kind 0 is always included and each enabled parameter ORs in one more kind; the
            // closing parenthesis keeps the OR group inside the ANDs. With Towary and Uslugi on,
            // the result is " AND ((tw_Rodzaj=0) OR (tw_Rodzaj=1) OR (tw_Rodzaj=2))".
            strSQL += " AND ((tw_Rodzaj=0)";
            if (m_Parameters.Towary)
            {
                strSQL += " OR (tw_Rodzaj=1)";
            }
            if (m_Parameters.Uslugi)
            {
                strSQL += " OR (tw_Rodzaj=2)";
            }
            if (m_Parameters.Opakowania)
            {
                strSQL += " OR (tw_Rodzaj=4)";
            }
            if (m_Parameters.Komplety)
            {
                strSQL += " OR (tw_Rodzaj=8)";
            }
            strSQL += ")";

            // A tw_Zablokowany condition is added only when exactly one of the two flags is set;
            // with both or neither set, every product passes.
            if (m_Parameters.Zablokowane && !m_Parameters.Niezablokowane)
            {
                strSQL += " AND (tw_Zablokowany=1)";
            }
            if (!m_Parameters.Zablokowane && m_Parameters.Niezablokowane)
            {
                strSQL += " AND (tw_Zablokowany=0)";
            }

            dvTowar = GetDataView(strSQL, new string[] { "tw_Id", "tw_Symbol", "tw_Nazwa", "tw_JednMiary", "tw_PKWiU", "tw_SWW", "tw_IdVatSp", "tw_IdVatZak", "mr_Id", "mr_Data", "mr_Pozostalo", "mr_DoId", "mw_Cena", "tw_Opis", "tw_Pole1", "tw_Pole2", "tw_Pole3", "tw_Pole4", "tw_Pole5", "tw_Pole6", "tw_Pole7", "tw_Pole8" });
            Application.DoEvents();

            // BeginLoadData suspends notifications and constraint checks while the rows are added,
            // until EndLoadData after the loop.
            dvWynik = GetTableStructure();
            dvWynik.Table.Clear();
            dvWynik.Table.BeginLoadData();

            // A failed parse leaves nCechaID at 0, which switches the feature filter off.
            long.TryParse(((ComboItem)cmbCecha.SelectedItem).Value.ToString(), out nCechaID);

            myProgressBar.Minimum = 0;
            // The bar runs from 0 to the row count, and each iteration sets nI + 1, so the last
            // product lands exactly on Maximum.
            myProgressBar.Maximum = dvTowar.Count;
            myProgressBar.Value = myProgressBar.Minimum;
            myProgressBar.Visible = true;

            for (nI = 0; nI < dvTowar.Count; nI++)
            {
                Application.DoEvents();
                myProgressBar.Value = nI + 1;

                // When a feature is chosen, a product with no tw_CechaTw row pairing it with that
                // feature is skipped entirely.
                if (nCechaID > 0)
                {
                    dvTowarCecha.RowFilter = "(cht_IdTowar = " + dvTowar[nI]["tw_Id"].ToString() + ") AND (cht_IdCecha = " + nCechaID.ToString() + ")";
                    if (dvTowarCecha.Count == 0)
                    {
                        continue;
                    }
                }

                // A product with no tw_Cena row is left out of the result, not shown with empty
                // prices.
                dvTowarCena.RowFilter = "tc_IdTowar = " + dvTowar[nI]["tw_Id"].ToString();
                if (dvTowarCena.Count > 0)
                {
                    objRow = new object[dvWynik.Table.Columns.Count];

                    objRow[0] = dvTowar[nI]["mr_Id"];
                    objRow[1] = dvTowar[nI]["tw_Symbol"];
                    objRow[2] = dvTowar[nI]["tw_Nazwa"];
                    objRow[3] = dvTowar[nI]["tw_JednMiary"];
                    objRow[4] = dvTowar[nI]["mr_Data"];
                    objRow[5] = dvTowar[nI]["mr_Pozostalo"];
                    objRow[6] = dvTowar[nI]["mw_Cena"];

                    // ckZ is the cost used for margins. It stays 0 when mw_Cena does not parse,
                    // and it is always 0 in product-list mode because that query selects 0 AS
                    // mw_Cena.
                    double.TryParse(dvTowar[nI]["mw_Cena"].ToString(), out ckZ);

                    // WgCenNetto decides which set fills columns 7-17 and feeds the margins; the
                    // other set goes to 27-37. m_wgNetto records that choice after the loop.
                    if (m_Parameters.WgCenNetto)
                    {
                        objRow[7] = dvTowarCena[0]["tc_CenaNetto1"];
                        objRow[8] = dvTowarCena[0]["tc_CenaNetto2"];
                        objRow[9] = dvTowarCena[0]["tc_CenaNetto3"];
                        objRow[10] = dvTowarCena[0]["tc_CenaNetto4"];
                        objRow[11] = dvTowarCena[0]["tc_CenaNetto5"];
                        objRow[12] = dvTowarCena[0]["tc_CenaNetto6"];
                        objRow[13] = dvTowarCena[0]["tc_CenaNetto7"];
                        objRow[14] = dvTowarCena[0]["tc_CenaNetto8"];
                        objRow[15] = dvTowarCena[0]["tc_CenaNetto9"];
                        objRow[16] = dvTowarCena[0]["tc_CenaNetto10"];
                        objRow[17] = dvTowarCena[0]["tc_CenaNetto0"];

                        objRow[27] = dvTowarCena[0]["tc_CenaBrutto1"];
                        objRow[28] = dvTowarCena[0]["tc_CenaBrutto2"];
                        objRow[29] = dvTowarCena[0]["tc_CenaBrutto3"];
                        objRow[30] = dvTowarCena[0]["tc_CenaBrutto4"];
                        objRow[31] = dvTowarCena[0]["tc_CenaBrutto5"];
                        objRow[32] = dvTowarCena[0]["tc_CenaBrutto6"];
                        objRow[33] = dvTowarCena[0]["tc_CenaBrutto7"];
                        objRow[34] = dvTowarCena[0]["tc_CenaBrutto8"];
                        objRow[35] = dvTowarCena[0]["tc_CenaBrutto9"];
                        objRow[36] = dvTowarCena[0]["tc_CenaBrutto10"];
                        objRow[37] = dvTowarCena[0]["tc_CenaBrutto0"];

                        // The margin is the percent of the selling price left after cost, rounded
                        // to 2 places. For example, z = 125 and ckZ = 100 gives (125 - 100) / 125
                        // * 100 = 20.00. A price of 0 yields 0 instead of a division by zero, and
                        // a cost of 0 yields 100.
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto1"].ToString(), out z); objRow[38] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto2"].ToString(), out z); objRow[39] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto3"].ToString(), out z); objRow[40] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto4"].ToString(), out z); objRow[41] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto5"].ToString(), out z); objRow[42] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto6"].ToString(), out z); objRow[43] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto7"].ToString(), out z); objRow[44] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto8"].ToString(), out z); objRow[45] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto9"].ToString(), out z); objRow[46] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto10"].ToString(), out z); objRow[47] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaNetto0"].ToString(), out z); objRow[48] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                    }
                    else
                    {
                        objRow[7] = dvTowarCena[0]["tc_CenaBrutto1"];
                        objRow[8] = dvTowarCena[0]["tc_CenaBrutto2"];
                        objRow[9] = dvTowarCena[0]["tc_CenaBrutto3"];
                        objRow[10] = dvTowarCena[0]["tc_CenaBrutto4"];
                        objRow[11] = dvTowarCena[0]["tc_CenaBrutto5"];
                        objRow[12] = dvTowarCena[0]["tc_CenaBrutto6"];
                        objRow[13] = dvTowarCena[0]["tc_CenaBrutto7"];
                        objRow[14] = dvTowarCena[0]["tc_CenaBrutto8"];
                        objRow[15] = dvTowarCena[0]["tc_CenaBrutto9"];
                        objRow[16] = dvTowarCena[0]["tc_CenaBrutto10"];
                        objRow[17] = dvTowarCena[0]["tc_CenaBrutto0"];

                        objRow[27] = dvTowarCena[0]["tc_CenaNetto1"];
                        objRow[28] = dvTowarCena[0]["tc_CenaNetto2"];
                        objRow[29] = dvTowarCena[0]["tc_CenaNetto3"];
                        objRow[30] = dvTowarCena[0]["tc_CenaNetto4"];
                        objRow[31] = dvTowarCena[0]["tc_CenaNetto5"];
                        objRow[32] = dvTowarCena[0]["tc_CenaNetto6"];
                        objRow[33] = dvTowarCena[0]["tc_CenaNetto7"];
                        objRow[34] = dvTowarCena[0]["tc_CenaNetto8"];
                        objRow[35] = dvTowarCena[0]["tc_CenaNetto9"];
                        objRow[36] = dvTowarCena[0]["tc_CenaNetto10"];
                        objRow[37] = dvTowarCena[0]["tc_CenaNetto0"];

                        // In gross mode the same formula compares the cost with the gross prices.
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto1"].ToString(), out z); objRow[38] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto2"].ToString(), out z); objRow[39] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto3"].ToString(), out z); objRow[40] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto4"].ToString(), out z); objRow[41] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto5"].ToString(), out z); objRow[42] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto6"].ToString(), out z); objRow[43] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto7"].ToString(), out z); objRow[44] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto8"].ToString(), out z); objRow[45] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto9"].ToString(), out z); objRow[46] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto10"].ToString(), out z); objRow[47] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                        double.TryParse(dvTowarCena[0]["tc_CenaBrutto0"].ToString(), out z); objRow[48] = z != 0 ? Math.Round((z - ckZ) / z * 100, 2) : 0;
                    }

                    objRow[18] = dvTowar[nI]["tw_Id"];
                    objRow[19] = dvTowar[nI]["tw_PKWiU"];
                    objRow[20] = dvTowar[nI]["tw_SWW"];

                    // One view serves both VAT lookups, so its filter is replaced before each. A
                    // missing rate becomes 0d.
                    dvStawkaVat.RowFilter = "vat_Id = " + dvTowar[nI]["tw_IdVatSp"].ToString();
                    if (dvStawkaVat.Count > 0)
                    {
                        objRow[21] = dvStawkaVat[0]["vat_Stawka"];
                    }
                    else
                    {
                        objRow[21] = 0d;
                    }

                    // The purchase rate also supplies its name for column 23, which is an empty
                    // string when the rate is not found.
                    dvStawkaVat.RowFilter = "vat_Id = " + dvTowar[nI]["tw_IdVatZak"].ToString();
                    if (dvStawkaVat.Count > 0)
                    {
                        objRow[22] = dvStawkaVat[0]["vat_Stawka"];
                        objRow[23] = dvStawkaVat[0]["vat_Nazwa"];
                    }
                    else
                    {
                        objRow[22] = 0d;
                        objRow[23] = "";
                    }

                    // A document is looked up only when mr_DoId is set, which never happens in
                    // product-list mode. Without a match, column 24 gets 0 and columns 25 and 26
                    // get empty strings.
                    if (!Convert.IsDBNull(dvTowar[nI]["mr_DoId"]))
                    {
                        dvDokument.RowFilter = "dok_Id = " + dvTowar[nI]["mr_DoId"].ToString();
                        if (dvDokument.Count > 0)
                        {
                            objRow[24] = dvDokument[0]["dok_Id"];
                            objRow[25] = dvDokument[0]["dok_NrPelny"];
                            if (!Convert.IsDBNull(dvDokument[0]["adrh_Nazwa"]))
                                objRow[26] = dvDokument[0]["adrh_Nazwa"];
                            else
                                objRow[26] = "";
                        }
                        else
                        {
                            objRow[24] = 0;
                            objRow[25] = "";
                            objRow[26] = "";
                        }
                    }
                    else
                    {
                        objRow[24] = 0;
                        objRow[25] = "";
                        objRow[26] = "";
                    }
                    objRow[49] = dvTowar[nI]["tw_Opis"];
                    objRow[50] = dvTowar[nI]["tw_Pole1"];
                    objRow[51] = dvTowar[nI]["tw_Pole2"];
                    objRow[52] = dvTowar[nI]["tw_Pole3"];
                    objRow[53] = dvTowar[nI]["tw_Pole4"];
                    objRow[54] = dvTowar[nI]["tw_Pole5"];
                    objRow[55] = dvTowar[nI]["tw_Pole6"];
                    objRow[56] = dvTowar[nI]["tw_Pole7"];
                    objRow[57] = dvTowar[nI]["tw_Pole8"];

                    // The object array is added in column order, so its positions must match the
                    // table layout from GetTableStructure.
                    dvWynik.Table.Rows.Add(objRow);
                }
            }

            dvWynik.Table.EndLoadData();

            dvTowarCecha.RowFilter = "";
            dvTowarCena.RowFilter = "";

            // Records the mode in which columns 7-17 and 27-37 were filled. It then resets the
            // remembered row to -1 and disables the document button.
            m_wgNetto = m_Parameters.WgCenNetto;
            m_nCurrentRow = -1;
            cmdPokazDokDostawy.Enabled = false;

            Application.DoEvents();

            CzyscInfo();

            // The grid is bound and formatted, then sorted ascending on column 1, which holds
            // tw_Symbol.
            myResultGrid.DataSource = dvWynik;
            FormatujSiatke(myResultGrid);

            myResultGrid.SortAscent = true;
            myResultGrid.SortedColumn = 1;
            myResultGrid.MakeSort();

            ActiveControl = myResultGrid;
            myResultGrid.Focus();
            WypelnijInfo();

            Application.DoEvents();

            // The cursor and wait panel are restored only here, at the normal end of the method,
            // and the flag is cleared with them.
            Cursor = myCursor;
            panelWait.Visible = false;

            m_bProcessing = false;
            Refresh();
            myResultGrid.Focus();
        }

        /// <summary>
        /// Opens the document linked to the current grid row through m_SubiektGT. It returns
        /// quietly if the loader is busy, there is no m_SubiektGT, the grid is empty, the id is
        /// below 1, or loading the document gives null.
        /// </summary>
        private void CmdPokazDokDostawyClick(object sender, System.EventArgs e)
        {
            if (m_bProcessing || m_SubiektGT == null)
            {
                return;
            }

            SuDokument subDok = null;

            long lID;

            if (myResultGrid.Count == 0)
            {
                return;
            }

            // A DBNull or non-numeric w_DokDostawyId parses to 0, which the next check rejects.
            long.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_DokDostawyId"].ToString(), out lID);
            if (lID < 1)
            {
                return;
            }

            subDok = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(lID);
            if (subDok == null)
            {
                return;
            }

            // Zamknij is called as soon as Wyswietl returns, so the loaded document object is not
            // kept.
            subDok.Wyswietl(true);
            subDok.Zamknij();
        }

        /// <summary>
        /// Sets the base price of the current row from txtCKNettoEdit. Empty or non-numeric text
        /// aborts before the confirmation is shown. The final false passed to ZmienCeneKartotekowa
        /// is the same argument that CmdZmienClick fills from its same-symbol test.
        /// </summary>
        private void CmdCKZmienClick(object sender, System.EventArgs e)
        {

            if (m_bProcessing)
            {
                return;
            }

            decimal z = 0.00M;

            if (!decimal.TryParse(txtCKNettoEdit.Text, out z))
            {
                return;
            }

            // The caption shows the trimmed w_Symbol of the current row, so the user can see which
            // product will change.
            if (MessageBox.Show(this, "Zmienić cenę kartotekową i zapisać wszystkie ceny dotyczące tego towaru?", "Towar: " + myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Symbol"].ToString().Trim(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            ZmienCeneKartotekowa(myResultGrid.CurrentRowIndex, z, false);

            myResultGrid.Refresh();
            WypelnijInfo();

        }
        /// <summary>
        /// Saves one price level of the current row. The level number comes from the clicked
        /// button's Tag; a Tag that is 0 or not a number makes the handler return.
        /// </summary>
        private void CmdCenyZapiszClick(object sender, System.EventArgs e)
        {
            if (m_bProcessing)
            {
                return;
            }

            decimal z = 0.00M;
            decimal zB = 0.00M;
            decimal vat = 0.00M;

            int nCena = 0;

            int.TryParse(((Button)sender).Tag.ToString(), out nCena);
            if (nCena == 0)
            {
                return;
            }

            // w_VATSp holds a percent, so 23 becomes 0.23 for the net/gross conversion.
            decimal.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out vat);
            vat /= 100.0M;

            if (m_Parameters.WgCenNetto)
            {
                // The edit box name is built from the level. Tag "3" in net mode reads
                // txtC3NettoEdit, and an empty box aborts before the confirmation.
                if (myPanel.Controls["txtC" + nCena.ToString() + "NettoEdit"].Text.Length == 0)
                {
                    return;
                }
            }
            else
            {
                if (myPanel.Controls["txtC" + nCena.ToString() + "BruttoEdit"].Text.Length == 0)
                {
                    return;
                }
            }

            if (MessageBox.Show(this, "Zmienić cenę dotyczącą tego towaru?", "Towar: " + myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Symbol"].ToString().Trim(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            if (m_Parameters.WgCenNetto)
            {
                decimal.TryParse(myPanel.Controls["txtC" + nCena.ToString() + "NettoEdit"].Text, out z);
                // Bit 2 of ZaokraglanieNormalne rounds to whole units. Math.Round on decimal
                // rounds halves to even, so the value is first lowered by 0.01 when its fraction
                // is exactly .5. That makes every half go down: 13.50 becomes 13.49 and then 13,
                // not 14.
                if ((m_Parameters.ZaokraglanieNormalne & 2) == 2)
                {
                    if ((z - ((int)z)) == 0.5M)
                    {
                        z -= 0.01M;
                    }
                    z = Math.Round(z);
                }
                // Bit 4 rounds the derived gross to 1 decimal place instead of 2. For example,
                // 10.99 * 1.23 = 13.5177 gives 13.52, or 13.5 when bit 4 is set.
                int nMiejsceZKonca = (m_Parameters.ZaokraglanieNormalne & 4) == 4 ? 1 : 2;
                zB = Math.Round(z * (1.00M + vat), nMiejsceZKonca);
            }
            else
            {
                decimal.TryParse(myPanel.Controls["txtC" + nCena.ToString() + "BruttoEdit"].Text, out zB);
                if ((m_Parameters.ZaokraglanieNormalne & 2) == 2)
                {
                    if ((zB - ((int)zB)) == 0.5M)
                    {
                        zB -= 0.01M;
                    }
                    zB = Math.Round(zB);
                }
                int nMiejsceZKonca = (m_Parameters.ZaokraglanieNormalne & 4) == 4 ? 1 : 2;
                // The net price is derived by division, so gross 12.30 at VAT 0.23 gives 12.30 /
                // 1.23 = 10.00.
                z = Math.Round(zB / (1.00M + vat), nMiejsceZKonca);
            }

            ZmienCene(myResultGrid.CurrentRowIndex, nCena, z, zB, false);

            myResultGrid.Refresh();
            WypelnijInfo();

        }

        /// <summary>
        /// Saves price levels 1 to 10 of the current row; level 0 is not handled here. The first
        /// loop only checks that at least one enabled level has text in its box, and without such a
        /// level nothing is asked or saved.
        /// </summary>
        private void CmdCenyWszystkieZapiszClick(object sender, System.EventArgs e)
        {
            if (m_bProcessing)
            {
                return;
            }

            decimal z = 0.00M;
            decimal zB = 0.00M;
            decimal vat = 0.00M;

            bool bDoZapisania = false;

            decimal.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out vat);
            vat /= 100.0M;

            for (int nI = 1; nI <= 10; nI++)
            {
                if (m_Parameters.ObslugaCeny(nI))
                {
                    if (myPanel.Controls[string.Format("txtC{0}{1}", nI, m_Parameters.WgCenNetto ? "NettoEdit" : "BruttoEdit")].Text.Length > 0)
                    {
                        bDoZapisania = true;
                        break;
                    }
                }
            }

            if (!bDoZapisania)
            {
                return;
            }

            if (MessageBox.Show(this, "Zmienić wszystkie ceny dotyczące tego towaru?", "Towar: " + myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Symbol"].ToString().Trim(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            // Every level enabled by ObslugaCeny is written, including those with empty boxes.
            // Empty text parses to 0, so that level is passed to ZmienCene with 0 as the entered
            // price.
            for (int nI = 1; nI <= 10; nI++)
            {
                if (!m_Parameters.ObslugaCeny(nI))
                {
                    continue;
                }

                if (m_Parameters.WgCenNetto)
                {
                    decimal.TryParse(myPanel.Controls["txtC" + nI.ToString() + "NettoEdit"].Text, out z);
                    if ((m_Parameters.ZaokraglanieNormalne & 2) == 2)
                    {
                        if ((z - ((int)z)) == 0.5M)
                        {
                            z -= 0.01M;
                        }
                        z = Math.Round(z);
                    }
                    // The rounding follows the same bit 2 and bit 4 rules as in the single-level
                    // save.
                    int nMiejsceZKonca = (m_Parameters.ZaokraglanieNormalne & 4) == 4 ? 1 : 2;
                    zB = Math.Round(z * (1.00M + vat), nMiejsceZKonca);
                }
                else
                {
                    decimal.TryParse(myPanel.Controls["txtC" + nI.ToString() + "BruttoEdit"].Text, out zB);
                    if ((m_Parameters.ZaokraglanieNormalne & 2) == 2)
                    {
                        if ((zB - ((int)zB)) == 0.5M)
                        {
                            zB -= 0.01M;
                        }
                        zB = Math.Round(zB);
                    }
                    int nMiejsceZKonca = (m_Parameters.ZaokraglanieNormalne & 4) == 4 ? 1 : 2;
                    z = Math.Round(zB / (1.00M + vat), nMiejsceZKonca);
                }

                ZmienCene(myResultGrid.CurrentRowIndex, nI, z, zB, false);
            }

            myResultGrid.Refresh();
            WypelnijInfo();
        }

        /// <summary>
        /// Changes one price level, or the base price when the selected level is 0, for every row
        /// in the grid. The change is an amount when cmbTyp index 0 is selected and a percent
        /// otherwise. It is subtracted when cmbOperacja index 0 is selected and added otherwise.
        /// </summary>
        private void CmdZmienClick(object sender, System.EventArgs e)
        {
            string strSymbol = string.Empty;

            int nCena = 0;
            int nOperacja = 0;

            decimal z;

            if (m_bProcessing || myResultGrid.Count == 0)
            {
                return;
            }

            if (string.IsNullOrEmpty(txtWartosc.Text.Trim()))
            {
                return;
            }

            z = 0.00M;
            decimal.TryParse(txtWartosc.Text, out z);
            // A blank, non-numeric or zero value stops the handler before the confirmation is
            // shown.
            if (z == 0.00M)
            {
                return;
            }

            if (MessageBox.Show(this, string.Format("Zmienić {0} dla wszystkich wybranych towarów?", cmbCena.SelectedItem.ToString()), "Zbiorcza zmiana cen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }

            int.TryParse(((ComboItem)cmbCena.SelectedItem).Value.ToString(), out nCena);
            nOperacja = (cmbOperacja.SelectedIndex == 0) ? -1 : 1;

            bool bKwotowo = cmbTyp.SelectedIndex == 0;

            // Sorting by symbol before the loop puts rows of the same product next to each other,
            // which the same-symbol test below relies on.
            myResultGrid.SortAscent = true;
            myResultGrid.SortedColumn = 1;
            myResultGrid.MakeSort();

            for (int nI = 0; nI < myResultGrid.dataView.Count; nI++)
            {
                decimal vat = 0.00M;

                // The test is true for the second and later consecutive rows with the same symbol;
                // the first row is compared with an empty string.
                bool bTenSamTowar = strSymbol == myResultGrid.dataView[nI]["w_Symbol"].ToString();

                if (nCena == 0)
                {
                    decimal c = 0.00M;

                    // Rows whose base price does not parse are skipped. The continue also skips
                    // the symbol update at the end of the loop.
                    if (!decimal.TryParse(myResultGrid.dataView[nI]["w_CenaKartotekowa"].ToString(), out c))
                    {
                        continue;
                    }

                    // For example, c = 100 with a 10 percent add gives 100 + 1 * (10 / 100 * 100)
                    // = 110, and a 10 amount subtract gives 90.
                    c = c + (nOperacja * (bKwotowo ? z : (z / 100.00M * c)));

                    ZmienCeneKartotekowa(nI, c, bTenSamTowar);
                }
                else
                {
                    decimal zN = 0.00M;
                    decimal zB = 0.00M;
                    decimal.TryParse(myResultGrid.dataView[nI]["w_VATSp"].ToString(), out vat);
                    vat /= 100.0M;

                    if (m_Parameters.WgCenNetto)
                    {
                        // The unsuffixed w_Cena column holds the price being edited in the current
                        // mode, and the b-suffixed column holds the other one. A percent change
                        // uses the row's own current value at that level.
                        decimal.TryParse(myResultGrid.dataView[nI]["w_Cena" + nCena.ToString()].ToString(), out zN);
                        decimal.TryParse(myResultGrid.dataView[nI]["w_Cena" + nCena.ToString() + "b"].ToString(), out zB);
                        zN = zN + (nOperacja * (bKwotowo ? z : (z / 100.00M * zN)));
                        if ((m_Parameters.ZaokraglanieNormalne & 2) == 2)
                        {
                            if ((zN - ((int)zN)) == 0.5M)
                            {
                                zN -= 0.01M;
                            }
                            zN = Math.Round(zN);
                        }
                        int nMiejsceZKonca = (m_Parameters.ZaokraglanieNormalne & 4) == 4 ? 1 : 2;
                        // The counterpart price is recomputed from VAT with the same bit 2 and bit
                        // 4 rounding, so any value read from the b column is replaced here.
                        zB = Math.Round(zN * (1.00M + vat), nMiejsceZKonca);
                    }
                    else
                    {
                        decimal.TryParse(myResultGrid.dataView[nI]["w_Cena" + nCena.ToString()].ToString(), out zB);
                        decimal.TryParse(myResultGrid.dataView[nI]["w_Cena" + nCena.ToString() + "b"].ToString(), out zN);
                        zB = zB + (nOperacja * (bKwotowo ? z : (z / 100.00M * zB)));
                        if ((m_Parameters.ZaokraglanieNormalne & 2) == 2)
                        {
                            if ((zB - ((int)zB)) == 0.5M)
                            {
                                zB -= 0.01M;
                            }
                            zB = Math.Round(zB);
                        }
                        int nMiejsceZKonca = (m_Parameters.ZaokraglanieNormalne & 4) == 4 ? 1 : 2;
                        zN = Math.Round(zB / (1.00M + vat), nMiejsceZKonca);
                    }

                    ZmienCene(nI, nCena, zN, zB, bTenSamTowar);
                }

                // The symbol is remembered so the next row can tell whether it belongs to the same
                // product.
                strSymbol = myResultGrid.dataView[nI]["w_Symbol"].ToString();
            }

            myResultGrid.Refresh();
            WypelnijInfo();
        }
    }
}
