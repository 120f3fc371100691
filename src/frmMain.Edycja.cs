/*
 * Keeps the price calculator's boxes in step with the row selected in myResultGrid. WypelnijInfo
 * loads purchase and sale prices from the current row into paired view and edit boxes, CzyscInfo
 * empties them and locks the edits, and TxtLeave recomputes the linked net, VAT, gross, profit and
 * margin boxes when one of them is left with a changed value. Two groups use the same formulas:
 * the fixed txtCK boxes, and up to ten price levels whose boxes sit in myPanel and are found by
 * names built as "txtC" + i + suffix. Every recomputation rereads the sales VAT percent and the
 * delivery price from the grid's current row, so results follow whichever row is current at the
 * time of the edit. TxtKeyDown moves focus forward on Enter, ComboItemChange reloads the grid and
 * clears the details, and the flags m_bProcessing, m_bEdit and m_strFirstValue gate the handlers.
 */
using System;
using System.Drawing;
using System.Data.Odbc;
using System.Windows.Forms;
using Sirius;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Linq;

namespace KalkulacjeCen
{
    public partial class frmMain
    {
        /// <summary>
        /// Shared Leave handler for the price edit boxes. It uses the sender's Name to find the box
        /// that was left, then recomputes the other four values of that box's group from it, using
        /// the percent rate in w_VATSp and the price in w_CenaDostawy of the current grid row. Only
        /// the sender's group is written. An empty box blanks the other four boxes of its group
        /// instead of computing.
        /// </summary>
        private void TxtLeave(Object sender, EventArgs e)
        {
            // While m_bProcessing is set the handler returns at once and leaves m_bEdit and
            // m_strFirstValue as they are.
            if (m_bProcessing) return;

            // Double_Leave runs before the comparison and all parsing, so both see the text as
            // that call leaves it.
            ControlTools.Double_Leave(sender, e);
            // Text that equals m_strFirstValue after trimming counts as unchanged. The same reset
            // as at the end is done and nothing is recomputed, so leaving a box without editing
            // never rewrites its neighbours.
            if (m_strFirstValue.Trim() == ((TextBox)sender).Text.Trim())
            {
                m_bEdit = false;
                m_strFirstValue = "";
                return;
            }

            // All five start at 0. dMarza keeps that 0 whenever the net comes out as 0, so the
            // margin box then shows 0.00 and no division takes place.
            double dNetto = 0, dVAT = 0, dBrutto = 0, dMarza = 0, dZysk = 0;

            switch (((TextBox)sender).Name)
            {
                case "txtCKNettoEdit":
                    // Net entered. VAT is net times the rate, rounded to cents; gross is their
                    // sum; profit is net minus the delivery price; margin is profit as a percent
                    // of net. Example: net 100, rate 23 and delivery 80 give VAT 23.00, gross
                    // 123.00, profit 20.00 and margin 20.00.
                    if (txtCKNettoEdit.Text.Length > 0)
                    {
                        // TryParse yields 0 for text it cannot read, so such input is computed as
                        // a zero net and no exception is thrown.
                        double.TryParse(txtCKNettoEdit.Text, out dNetto);

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
                        dVAT = Math.Round(dNetto * dVAT / 100, 2);
                        txtCKVATEdit.Text = dVAT.ToString("#0.00");

                        dBrutto = dNetto + dVAT;
                        txtCKBruttoEdit.Text = dBrutto.ToString("#,##0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
                        dZysk = dNetto - dZysk;
                        txtCKZyskEdit.Text = dZysk.ToString("#0.00");

                        // Margin is divided by the sale net, not the delivery price, so it
                        // measures profit against the selling price.
                        if (dNetto != 0)
                            dMarza = Math.Round(dZysk / dNetto * 100, 2);

                        txtCKMarzaEdit.Text = dMarza.ToString("#0.00");
                    }
                    else
                    {
                        // Empty net input blanks the four dependent boxes.
                        txtCKVATEdit.Text = "";
                        txtCKBruttoEdit.Text = "";
                        txtCKMarzaEdit.Text = "";
                        txtCKZyskEdit.Text = "";
                    }
                    break;

                // VAT entered. The net is derived from the VAT amount, then gross, profit and
                // margin follow the same formulas as for a net entry.
                case "txtCKVATEdit":
                    if (txtCKVATEdit.Text.Length > 0)
                    {
                        double.TryParse(txtCKVATEdit.Text, out dVAT);
                        
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dNetto);
                        // Net is recovered from the VAT amount: 23.00 at rate 23 gives 100.00. At
                        // rate 0 no amount gives a net, so the net in its field stays and VAT is 0.
                        if (dNetto != 0)
                            dNetto = Math.Round(dVAT / (dNetto / 100), 2);
                        else
                        {
                            // The typed VAT is replaced with 0.00, so the box shows the value the
                            // gross was built from.
                            double.TryParse(txtCKNettoEdit.Text, out dNetto);
                            dVAT = 0;
                            txtCKVATEdit.Text = dVAT.ToString("#0.00");
                        }
                        txtCKNettoEdit.Text = dNetto.ToString("#0.00");

                        dBrutto = dNetto + dVAT;
                        txtCKBruttoEdit.Text = dBrutto.ToString("#0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
                        dZysk = dNetto - dZysk;
                        txtCKZyskEdit.Text = dZysk.ToString("#0.00");

                        if (dNetto != 0)
                            dMarza = Math.Round(dZysk / dNetto * 100, 2);

                        txtCKMarzaEdit.Text = dMarza.ToString("#0.00");
                    }
                    else
                    {
                        txtCKNettoEdit.Text = "";
                        txtCKBruttoEdit.Text = "";
                        txtCKMarzaEdit.Text = "";
                        txtCKZyskEdit.Text = "";
                    }
                    break;

                // Gross entered. Net is gross divided by one plus the rate fraction, rounded to
                // cents, and VAT is the remainder. Example: gross 123 at rate 23 gives net 100.00
                // and VAT 23.00; gross 10 gives net 8.13 and VAT 1.87.
                case "txtCKBruttoEdit":
                    if (txtCKBruttoEdit.Text.Length > 0)
                    {
                        double.TryParse(txtCKBruttoEdit.Text, out dBrutto);

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
                        dNetto = Math.Round(dBrutto / (dVAT / 100 + 1), 2);
                        txtCKNettoEdit.Text = dNetto.ToString("#0.00");

                        // Taking the remainder keeps net plus VAT equal to the typed gross even
                        // after the net was rounded.
                        dVAT = dBrutto - dNetto;
                        txtCKVATEdit.Text = dVAT.ToString("#0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
                        dZysk = dNetto - dZysk;
                        txtCKZyskEdit.Text = dZysk.ToString("#0.00");

                        if (dNetto != 0)
                            dMarza = Math.Round(dZysk / dNetto * 100, 2);

                        txtCKMarzaEdit.Text = dMarza.ToString("#0.00");
                    }
                    else
                    {
                        txtCKNettoEdit.Text = "";
                        txtCKVATEdit.Text = "";
                        txtCKMarzaEdit.Text = "";
                        txtCKZyskEdit.Text = "";
                    }
                    break;

                // Margin entered, as a percent of the sale net. Net is the delivery price divided
                // by one minus the margin fraction; profit, VAT and gross then follow from that
                // net. Example: margin 20 with delivery 80 gives 80 / 0.8, a net of 100.00, and a
                // profit of 20.00.
                case "txtCKMarzaEdit":
                    if (txtCKMarzaEdit.Text.Length > 0)
                    {
                        dMarza = 0; dZysk = 0; dBrutto = 0; dVAT = 0; dNetto = 0;

                        double.TryParse(txtCKMarzaEdit.Text, out dMarza);
                        dMarza = dMarza / 100;
                        // dZysk first holds the delivery price. It becomes the profit only after
                        // the net has been derived from it, so these steps must stay in this
                        // order.
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
                        dNetto = Math.Round(dZysk / (1 - dMarza), 2);
                        txtCKNettoEdit.Text = dNetto.ToString("#0.00");

                        dZysk = dNetto - dZysk;
                        txtCKZyskEdit.Text = dZysk.ToString("#0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
                        dVAT = Math.Round(dNetto * dVAT / 100, 2);
                        txtCKVATEdit.Text = dVAT.ToString("#0.00");

                        dBrutto = dNetto + dVAT;
                        txtCKBruttoEdit.Text = dBrutto.ToString("#,##0.00");
                    } 
                    else 
                    {
                        txtCKNettoEdit.Text = "";
                        txtCKVATEdit.Text = "";
                        txtCKBruttoEdit.Text = "";
                        txtCKZyskEdit.Text = "";
                    }
                    break;

                // Profit entered. Net is the delivery price plus the profit; VAT and gross come
                // from that net, and margin is profit over net. Example: profit 20 with delivery
                // 80 gives net 100.00, VAT 23.00 at rate 23, and margin 20.00.
                case "txtCKZyskEdit":
                    if (txtCKZyskEdit.Text.Length > 0)
                    {
                        double.TryParse(txtCKZyskEdit.Text, out dZysk);
                        
                        // dNetto first receives the delivery price, then becomes the net once the
                        // profit is added.
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dNetto);
                        dNetto = dNetto + dZysk;
                        txtCKNettoEdit.Text = dNetto.ToString("#0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
                        dVAT = Math.Round(dNetto * dVAT / 100, 2);
                        txtCKVATEdit.Text = dVAT.ToString("#0.00");

                        dBrutto = dNetto + dVAT;
                        txtCKBruttoEdit.Text = dBrutto.ToString("#,##0.00");

                        if (dNetto != 0)
                            dMarza = Math.Round(dZysk / dNetto * 100, 2);

                        txtCKMarzaEdit.Text = dMarza.ToString("#0.00");
                    }
                    else
                    {
                        txtCKNettoEdit.Text = "";
                        txtCKBruttoEdit.Text = "";
                        txtCKMarzaEdit.Text = "";
                        txtCKVATEdit.Text = "";
                    }
                    break;
            }


            // Runs the same five cases for price levels 1 to 10, addressing level i's boxes in
            // myPanel by name. At most one branch matches per call, and none matches for the txtCK
            // boxes handled above. Once the sender matches a level, that level's other four boxes
            // are expected to be in myPanel.
            for (int i = 1; i <= 10; i++)
            {
                if (((TextBox)sender).Name == "txtC" + i + "NettoEdit")
                {
                    // Net of level i entered. The formulas match the txtCKNettoEdit case, with
                    // results written into level i's boxes.
                    if (myPanel.Controls["txtC" + i + "NettoEdit"].Text.Length > 0)
                    {
                        double.TryParse(myPanel.Controls["txtC" + i + "NettoEdit"].Text, out dNetto);

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
                        dVAT = Math.Round(dNetto * dVAT / 100, 2);
                        myPanel.Controls["txtC" + i + "VATEdit"].Text = dVAT.ToString("#0.00");

                        dBrutto = dNetto + dVAT;
                        myPanel.Controls["txtC" + i + "BruttoEdit"].Text = dBrutto.ToString("#,##0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
                        dZysk = dNetto - dZysk;
                        myPanel.Controls["txtC" + i + "ZyskEdit"].Text = dZysk.ToString("#0.00");

                        if (dNetto != 0)
                            dMarza = Math.Round(dZysk / dNetto * 100, 2);

                        myPanel.Controls["txtC" + i + "MarzaEdit"].Text = dMarza.ToString("#0.00");
                    }
                    else
                    {
                        myPanel.Controls["txtC" + i + "VATEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "BruttoEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "MarzaEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "ZyskEdit"].Text = "";
                    }
                }
                else if (((TextBox)sender).Name == "txtC" + i + "VATEdit")
                {
                    // VAT of level i entered. The net is derived from the VAT amount, as in the
                    // txtCKVATEdit case.
                    if (myPanel.Controls["txtC" + i + "VATEdit"].Text.Length > 0)
                    {
                        double.TryParse(myPanel.Controls["txtC" + i + "VATEdit"].Text, out dVAT);
                        
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dNetto);
                        // At rate 0 the level keeps the net already in its box, and its VAT box is
                        // forced to 0.00.
                        if (dNetto != 0)
                            dNetto = Math.Round(dVAT / (dNetto / 100), 2);
                        else
                        {
                            double.TryParse(myPanel.Controls["txtC" + i + "NettoEdit"].Text, out dNetto);
                            dVAT = 0;
                            myPanel.Controls["txtC" + i + "VATEdit"].Text = dVAT.ToString("#0.00");
                        }
                        myPanel.Controls["txtC" + i + "NettoEdit"].Text = dNetto.ToString("#0.00");

                        dBrutto = dNetto + dVAT;
                        myPanel.Controls["txtC" + i + "BruttoEdit"].Text = dBrutto.ToString("#0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
                        dZysk = dNetto - dZysk;
                        myPanel.Controls["txtC" + i + "ZyskEdit"].Text = dZysk.ToString("#0.00");

                        if (dNetto != 0)
                            dMarza = Math.Round(dZysk / dNetto * 100, 2);

                        myPanel.Controls["txtC" + i + "MarzaEdit"].Text = dMarza.ToString("#0.00");
                    }
                    else
                    {
                        myPanel.Controls["txtC" + i + "NettoEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "BruttoEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "MarzaEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "ZyskEdit"].Text = "";
                    }
                }
                else if (((TextBox)sender).Name == "txtC" + i + "BruttoEdit")
                {
                    // Gross of level i entered. Example: gross 246 at rate 23 gives net 200.00,
                    // with VAT as the remainder 46.00.
                    if (myPanel.Controls["txtC" + i + "BruttoEdit"].Text.Length > 0)
                    {
                        double.TryParse(myPanel.Controls["txtC" + i + "BruttoEdit"].Text, out dBrutto);

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
                        dNetto = Math.Round(dBrutto / (dVAT / 100 + 1), 2);
                        myPanel.Controls["txtC" + i + "NettoEdit"].Text = dNetto.ToString("#0.00");

                        dVAT = dBrutto - dNetto;
                        myPanel.Controls["txtC" + i + "VATEdit"].Text = dVAT.ToString("#0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
                        dZysk = dNetto - dZysk;
                        myPanel.Controls["txtC" + i + "ZyskEdit"].Text = dZysk.ToString("#0.00");

                        if (dNetto != 0)
                            dMarza = Math.Round(dZysk / dNetto * 100, 2);

                        myPanel.Controls["txtC" + i + "MarzaEdit"].Text = dMarza.ToString("#0.00");
                    }
                    else
                    {
                        myPanel.Controls["txtC" + i + "NettoEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "VATEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "MarzaEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "ZyskEdit"].Text = "";
                    }
                }
                else if (((TextBox)sender).Name == "txtC" + i + "MarzaEdit")
                {
                    // Margin of level i entered. Example: margin 25 with delivery 150 gives 150 /
                    // 0.75, a net of 200.00, and a profit of 50.00.
                    if (myPanel.Controls["txtC" + i + "MarzaEdit"].Text.Length > 0)
                    {
                        dMarza = 0; dZysk = 0; dBrutto = 0; dVAT = 0; dNetto = 0;

                        double.TryParse(myPanel.Controls["txtC" + i + "MarzaEdit"].Text, out dMarza);
                        dMarza = dMarza / 100;
                        // dZysk holds the delivery price until the net is derived from it, then
                        // turns into the profit.
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
                        dNetto = Math.Round(dZysk / (1 - dMarza), 2);
                        myPanel.Controls["txtC" + i + "NettoEdit"].Text = dNetto.ToString("#0.00");
                        
                        dZysk = dNetto - dZysk;
                        myPanel.Controls["txtC" + i + "ZyskEdit"].Text = dZysk.ToString("#0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
                        dVAT = Math.Round(dNetto * dVAT / 100, 2);
                        myPanel.Controls["txtC" + i + "VATEdit"].Text = dVAT.ToString("#0.00");

                        dBrutto = dNetto + dVAT;
                        myPanel.Controls["txtC" + i + "BruttoEdit"].Text = dBrutto.ToString("#,##0.00");
                    }
                    else
                    {
                        myPanel.Controls["txtC" + i + "NettoEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "VATEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "BruttoEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "ZyskEdit"].Text = "";
                    }
                }
                else if (((TextBox)sender).Name == "txtC" + i + "ZyskEdit")
                {
                    // Profit of level i entered. Net is the delivery price plus the profit, and
                    // the other values follow from that net.
                    if (myPanel.Controls["txtC" + i + "ZyskEdit"].Text.Length > 0)
                    {
                        double.TryParse(myPanel.Controls["txtC" + i + "ZyskEdit"].Text, out dZysk);
                        
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dNetto);
                        dNetto = dNetto + dZysk;
                        myPanel.Controls["txtC" + i + "NettoEdit"].Text = dNetto.ToString("#0.00");

                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
                        dVAT = Math.Round(dNetto * dVAT / 100, 2);
                        myPanel.Controls["txtC" + i + "VATEdit"].Text = dVAT.ToString("#0.00");

                        dBrutto = dNetto + dVAT;
                        myPanel.Controls["txtC" + i + "BruttoEdit"].Text = dBrutto.ToString("#,##0.00");

                        if (dNetto != 0)
                            dMarza = Math.Round(dZysk / dNetto * 100, 2);

                        myPanel.Controls["txtC" + i + "MarzaEdit"].Text = dMarza.ToString("#0.00");
                    }
                    else
                    {
                        myPanel.Controls["txtC" + i + "NettoEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "BruttoEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "MarzaEdit"].Text = "";
                        myPanel.Controls["txtC" + i + "VATEdit"].Text = "";
                    }
                }
            }

            // The edit state is cleared after recomputing. The unchanged-text path above clears it
            // the same way before returning.
            m_bEdit = false;
            m_strFirstValue = "";
        }

        /// <summary>
        /// Leave handler that only calls Double_Leave, with no linked recomputation.
        /// </summary>
        private void TxtWartoscLeave(Object sender, EventArgs e)
        {
            ControlTools.Double_Leave(sender, e);
        }

        /// <summary>
        /// KeyPress handler that passes every keystroke to Double_KeyPress.
        /// </summary>
        private void TxtKeyPress(Object sender, KeyPressEventArgs e)
        {
            ControlTools.Double_KeyPress(sender, e);
        }

        /// <summary>
        /// Enter in any of the price edit boxes moves focus forward in tab order. Focus moving away
        /// raises that box's Leave event.
        /// </summary>
        private void TxtKeyDown(Object sender, KeyEventArgs e)
        {
            // While m_bProcessing is set the key is left unhandled and focus does not move.
            if (m_bProcessing)
            {
                e.Handled = false;
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                // Names of the 55 boxes that take part: the five txtCK edits plus five for each
                // price level 1 to 10. The list is rebuilt on every Enter press.
                List<string> kontrolki = new List<String>(new[] { "txtCKNettoEdit", "txtCKVATEdit", "txtCKBruttoEdit", "txtCKMarzaEdit", "txtCKZyskEdit" });

                for (int i = 1; i <= 10; i++)
                {
                    kontrolki.Add("txtC" + i.ToString() + "NettoEdit");
                    kontrolki.Add("txtC" + i.ToString() + "VATEdit");
                    kontrolki.Add("txtC" + i.ToString() + "BruttoEdit");
                    kontrolki.Add("txtC" + i.ToString() + "MarzaEdit");
                    kontrolki.Add("txtC" + i.ToString() + "ZyskEdit");
                }

                // The sender is cast to TextBox. Enter in a box whose name is not in the list does
                // nothing here.
                if (kontrolki.Contains(((TextBox)sender).Name))
                {
                    Control c = (Control)sender;
                    // From txtCKZyskEdit, Enter moves to the very next control in tab order, of
                    // any kind. From the other boxes, the walk skips controls until it reaches a
                    // TextBox that is not read-only.
                    bool bZysk = false;

                    if (c.Name == "txtCKZyskEdit")
                        bZysk = true;

                    do
                    {
                        // GetNextControl steps forward in tab order from c. For boxes other than
                        // txtCKZyskEdit the loop ends when it returns null, and focus then stays
                        // where it was.
                        c = GetNextControl(c, true);

                        // Reads as (editable TextBox) || bZysk, because && binds tighter than ||.
                        if (c is TextBox && !((TextBox)c).ReadOnly || bZysk)
                        {
                            ActiveControl = c;
                            c.Focus();
                            break;
                        }
                    }
                    while (c != null);
                }
            }
        }

        /// <summary>
        /// Combo selection handler. It rebinds, formats and re-sorts the grid, then resets the
        /// filter and the details.
        /// </summary>
        void ComboItemChange(object sender, EventArgs e)
        {
            // Skipped while m_bFirst is set.
            if (m_bFirst)
                return;

            myColorTime.Enabled = true;
            // The grid gets a new data source from GetTableStructure, so formatting and the
            // ascending sort on column 1 must be applied again after it.
            myResultGrid.DataSource = GetTableStructure();
            FormatujSiatke(myResultGrid);
            myResultGrid.SortAscent = true;
            myResultGrid.SortedColumn = 1;
            myResultGrid.MakeSort();

            // The filter handler is called with null arguments. The details are then cleared and
            // locked, so no values from before the reload stay editable.
            RbNoFilterClick(null, null);
            CzyscInfo();
        }

        /// <summary>
        /// Empties the item details and price boxes, makes every edit box read-only, and disables
        /// the buttons that act on a row. WypelnijInfo reverses this for the current row.
        /// </summary>
        private void CzyscInfo()
        {
            Control[] ctrl = null;

            txtStawkaVAT.Text = "";
            txtPKWIU.Text = "";
            txtSWW.Text = "";
            txtDokumentDostawy.Text = "";
            txtDostawca.Text = "";

            txtCDNettoView.Text = "";
            txtCDVATView.Text = "";
            txtCDBruttoView.Text = "";

            txtCKNettoView.Text = "";
            txtCKNettoEdit.Text = "";
            txtCKNettoEdit.ReadOnly = true;

            txtCKVATView.Text = "";
            txtCKVATEdit.Text = "";
            txtCKVATEdit.ReadOnly = true;

            txtCKBruttoView.Text = "";
            txtCKBruttoEdit.Text = "";
            txtCKBruttoEdit.ReadOnly = true;

            txtCKZyskView.Text = "";
            txtCKZyskEdit.Text = "";
            txtCKZyskEdit.ReadOnly = true;

            txtCKMarzaView.Text = "";
            txtCKMarzaEdit.Text = "";
            txtCKMarzaEdit.ReadOnly = true;


            // Only levels enabled by m_Parameters.ObslugaCeny are touched. Each box and button is
            // checked with ContainsKey first, so a control missing from myPanel is simply skipped.
            for (int i = 1; i <= 10; i++)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    if (myPanel.Controls.ContainsKey("txtC" + i + "NettoView"))
                        myPanel.Controls["txtC" + i + "NettoView"].Text = "";
                    if (myPanel.Controls.ContainsKey("txtC" + i + "NettoEdit"))
                    { myPanel.Controls["txtC" + i + "NettoEdit"].Text = ""; ((TextBox)myPanel.Controls["txtC" + i + "NettoEdit"]).ReadOnly = true; }

                    if (myPanel.Controls.ContainsKey("txtC" + i + "BruttoView"))
                        myPanel.Controls["txtC" + i + "BruttoView"].Text = "";
                    if (myPanel.Controls.ContainsKey("txtC" + i + "BruttoEdit"))
                    { myPanel.Controls["txtC" + i + "BruttoEdit"].Text = ""; ((TextBox)myPanel.Controls["txtC" + i + "BruttoEdit"]).ReadOnly = true; }

                    if (myPanel.Controls.ContainsKey("txtC" + i + "VATView"))
                        myPanel.Controls["txtC" + i + "VATView"].Text = "";
                    if (myPanel.Controls.ContainsKey("txtC" + i + "VATEdit"))
                    { myPanel.Controls["txtC" + i + "VATEdit"].Text = ""; ((TextBox)myPanel.Controls["txtC" + i + "VATEdit"]).ReadOnly = true; }

                    if (myPanel.Controls.ContainsKey("txtC" + i + "ZyskView"))
                        myPanel.Controls["txtC" + i + "ZyskView"].Text = "";
                    if (myPanel.Controls.ContainsKey("txtC" + i + "ZyskEdit"))
                    { myPanel.Controls["txtC" + i + "ZyskEdit"].Text = ""; ((TextBox)myPanel.Controls["txtC" + i + "ZyskEdit"]).ReadOnly = true; }

                    if (myPanel.Controls.ContainsKey("txtC" + i + "MarzaView"))
                        myPanel.Controls["txtC" + i + "MarzaView"].Text = "";
                    if (myPanel.Controls.ContainsKey("txtC" + i + "MarzaEdit"))
                    { myPanel.Controls["txtC" + i + "MarzaEdit"].Text = ""; ((TextBox)myPanel.Controls["txtC" + i + "MarzaEdit"]).ReadOnly = true; }

                    if (myPanel.Controls.ContainsKey("cmdC" + i + "Zapisz"))
                        myPanel.Controls["cmdC" + i + "Zapisz"].Enabled = false;
                }
            }

            cmdPokazDokDostawy.Enabled = false;
            cmdCKZmien.Enabled = false;
            // Find with false searches only myPanel's direct children. The save-all button is
            // disabled only when it is found there.
            ctrl = myPanel.Controls.Find("cmdZapiszWszystkie", false);
            if (ctrl != null && ctrl.Length > 0)
                myPanel.Controls["cmdZapiszWszystkie"].Enabled = false;
            // The PKWiU box returns to its normal colour, removing the red marker that
            // WypelnijInfo may set.
            txtPKWIU.BackColor = m_EditBackColor;
        }

        /// <summary>
        /// Fills the details for the current grid row and unlocks the edit boxes. With an empty
        /// grid it returns without touching any box.
        /// </summary>
        private void WypelnijInfo()
        {
            if (myResultGrid.Count == 0)
                return;

            Control[] ctrl = null;

            double dNetto = 0, dVAT = 0, dBrutto = 0, dMarza = 0, dZysk = 0;

            int nDokDostawyId = 0;
            bool bCenaWlaczona = false;

            txtStawkaVAT.Text = myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATZkOpis"].ToString();
            txtPKWIU.Text = myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_PKWiU"].ToString();
            txtSWW.Text = myResultGrid.dataView[myResultGrid.CurrentRowIndex]["tw_SWW"].ToString();
            txtDokumentDostawy.Text = myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_DokDostawy"].ToString();
            txtDostawca.Text = myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Dostawca"].ToString();

            // Delivery prices use the purchase rate in w_VATZk, while the sale prices below use
            // w_VATSp. Example: delivery 80 at rate 23 gives VAT 18.40 and gross 98.40.
            double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dNetto);
            txtCDNettoView.Text = dNetto.ToString("#,##0.00");
            double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATZk"].ToString(), out dVAT);
            dVAT = Math.Round(dNetto * dVAT / 100, 2);
            txtCDVATView.Text = dVAT.ToString("#,##0.00");
            dBrutto = dNetto + dVAT;
            txtCDBruttoView.Text = dBrutto.ToString("#,##0.00");


            // The second set of delivery boxes gets the same formatted text.
            txtCDNettoView2.Text = txtCDNettoView.Text;
            txtCDVATView2.Text = txtCDVATView.Text;
            txtCDBruttoView2.Text = txtCDBruttoView.Text;

            // View boxes use #,##0.00 and edit boxes #0.00. Both start from the same value, but
            // only the edit box changes when TxtLeave recomputes.
            double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaKartotekowa"].ToString(), out dNetto);
            txtCKNettoView.Text = dNetto.ToString("#,##0.00");
            txtCKNettoEdit.Text = dNetto.ToString("#0.00");
            txtCKNettoEdit.ReadOnly = false;

            double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATSp"].ToString(), out dVAT);
            dVAT = Math.Round(dNetto * dVAT / 100, 2);
            txtCKVATView.Text = dVAT.ToString("#,##0.00");
            txtCKVATEdit.Text = dVAT.ToString("#0.00");
            txtCKVATEdit.ReadOnly = false;
            
            dBrutto = dNetto + dVAT;
            txtCKBruttoView.Text = dBrutto.ToString("#,##0.00");
            txtCKBruttoEdit.Text = dBrutto.ToString("#0.00");
            txtCKBruttoEdit.ReadOnly = false;

            double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZysk);
            dZysk = dNetto - dZysk;
            txtCKZyskView.Text = dZysk.ToString("#,##0.00");
            txtCKZyskEdit.Text = dZysk.ToString("#0.00");
            txtCKZyskEdit.ReadOnly = false;

            // The margin is shown as stored in w_MarzaKartotekowa, not recomputed. It can
            // therefore differ from the value TxtLeave would compute for the same net.
            double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_MarzaKartotekowa"].ToString(), out dMarza);
            txtCKMarzaView.Text = dMarza.ToString("#,##0.00");
            txtCKMarzaEdit.Text = dMarza.ToString("#0.00");
            txtCKMarzaEdit.ReadOnly = false;
             
            // For each enabled level, m_Parameters.WgCenNetto decides which stored column is the
            // net. When it is set, w_Cena{i} is net and w_Cena{i}b is gross; otherwise the two are
            // swapped.
            for (int i = 1; i <= 10; i++)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    bCenaWlaczona = true;
                    dNetto = 0; dBrutto = 0; dVAT = 0; double dZakup = 0; dMarza = 0;
                    if (m_Parameters.WgCenNetto)
                    {
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Cena" + i].ToString(), out dNetto);
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Cena" + i + "b"].ToString(), out dBrutto);
                    }
                    else
                    {
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Cena" + i + "b"].ToString(), out dNetto);
                        double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Cena" + i].ToString(), out dBrutto);
                    }

                    myPanel.Controls["txtC" + i + "NettoView"].Text = dNetto.ToString("#,##0.00");
                    myPanel.Controls["txtC" + i + "NettoEdit"].Text = dNetto.ToString("#0.00");
                    ((TextBox)myPanel.Controls["txtC" + i + "NettoEdit"]).ReadOnly = false;

                    myPanel.Controls["txtC" + i + "BruttoView"].Text = dBrutto.ToString("#,##0.00");
                    myPanel.Controls["txtC" + i + "BruttoEdit"].Text = dBrutto.ToString("#0.00");
                    ((TextBox)myPanel.Controls["txtC" + i + "BruttoEdit"]).ReadOnly = false;

                    // A level's VAT is the difference of its two stored prices, not net times
                    // rate.
                    dVAT = dBrutto - dNetto;

                    myPanel.Controls["txtC" + i + "VATView"].Text = dVAT.ToString("#,##0.00");
                    myPanel.Controls["txtC" + i + "VATEdit"].Text = dVAT.ToString("#0.00");
                    ((TextBox)myPanel.Controls["txtC" + i + "VATEdit"]).ReadOnly = false;

                    // Profit is net minus the delivery price. The margin comes as stored in
                    // w_Marza{i}.
                    double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_CenaDostawy"].ToString(), out dZakup);
                    dZysk = dNetto - dZakup;
                    myPanel.Controls["txtC" + i + "ZyskView"].Text = dZysk.ToString("#,##0.00");
                    myPanel.Controls["txtC" + i + "ZyskEdit"].Text = dZysk.ToString("#0.00");
                    ((TextBox)myPanel.Controls["txtC" + i + "ZyskEdit"]).ReadOnly = false;

                    double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Marza" + i].ToString(), out dMarza);
                    myPanel.Controls["txtC" + i + "MarzaView"].Text = dMarza.ToString("#,##0.00");
                    myPanel.Controls["txtC" + i + "MarzaEdit"].Text = dMarza.ToString("#0.00");
                    ((TextBox)myPanel.Controls["txtC" + i + "MarzaEdit"]).ReadOnly = false;

                    // A level's save button is enabled together with its boxes.
                    myPanel.Controls["cmdC" + i + "Zapisz"].Enabled = true;
                }
            }

            // The delivery document button is enabled only when w_DokDostawyId parses to a
            // non-zero id.
            nDokDostawyId = 0;
            int.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_DokDostawyId"].ToString(), out nDokDostawyId);
            cmdPokazDokDostawy.Enabled = nDokDostawyId != 0;

            // The colour is reset first. It turns red only when the PKWiU text is empty and the
            // w_VATZk rate is not 22; an unparsable rate reads as 0 and also turns it red.
            txtPKWIU.BackColor = m_EditBackColor;
            if (txtPKWIU.Text.Length == 0)
            {
                dVAT = 0;
                double.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_VATZk"].ToString(), out dVAT);
                if (dVAT != 22)
                    txtPKWIU.BackColor = Color.Red;
            }

            // When the save-all button is among myPanel's direct children, it is enabled only if
            // at least one price level is enabled.
            cmdCKZmien.Enabled = true;
            ctrl = myPanel.Controls.Find("cmdZapiszWszystkie", false);
            if (ctrl != null && ctrl.Length > 0)
                myPanel.Controls["cmdZapiszWszystkie"].Enabled = bCenaWlaczona;
        }

    }
}
