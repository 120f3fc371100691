using System;
using System.Windows.Forms;

using Sirius;

namespace KalkulacjeCen
{
	/// <summary>
	///  Kalkulacje Cen - główna forma programu
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
        #region Tworzenie panelu zawierającego edytowalne ceny

        /// <summary>
        /// Rebuilds the dynamic price controls from scratch: old controls are removed by name
        /// first, so a second call leaves no duplicate names, then controls are recreated only for
        /// handled prices. New controls get Left = 0 and no explicit width, so
        /// SetControlPositionAndWidth has to run afterwards to place them.
        /// </summary>
        private void CreateMyPanel()
        {
            // m_bSetControls gates all of this work; while it is false neither the panel nor
            // cmbCena is touched.
            if (m_bSetControls == false)
            {
                return;
            }

            int i = 0;
            System.Windows.Forms.Control[] findControl = null;
            TextBox txtWork = null;
            Label lblWork = null;
            Button cmdWork = null;

            int nColumns = 0;
            string sHeaderText = "";
            bool bCenaWlaczona = false;
            int nTabIndex = 0;

            // Counts the fixed grid columns left of the delivery-price column: six when all are
            // shown, one less for each of name, unit and delivery date that is hidden. With all
            // three hidden nColumns is 3, so the first handled price below reads its header from
            // column 4.
            nColumns = 6;
            if (m_Parameters.WidocznoscNazwy == false)
            {
                --nColumns;
            }
            if (m_Parameters.WidocznoscJm == false)
            {
                --nColumns;
            }
            if (m_Parameters.WidocznoscDatyDostawy == false)
            {
                --nColumns;
            }

            // Removes every control a previous call may have created, for all ten prices whether
            // or not they are handled now, so prices that were switched off also lose their
            // controls. Find with false looks only at direct children of myPanel; the save-all
            // check sits inside the loop, and after its first removal the later checks find
            // nothing.
            for (i = 1; i <= 10; ++i)
            {
                findControl = myPanel.Controls.Find("lC" + i.ToString(), false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("lC" + i.ToString());
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "MarzaView", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "MarzaView");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "NettoView", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "NettoView");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "VATView", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "VATView");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "BruttoView", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "BruttoView");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "ZyskView", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "ZyskView");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "MarzaEdit", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "MarzaEdit");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "NettoEdit", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "NettoEdit");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "VATEdit", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "VATEdit");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "BruttoEdit", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "BruttoEdit");
                }
                findControl = myPanel.Controls.Find("txtC" + i.ToString() + "ZyskEdit", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("txtC" + i.ToString() + "ZyskEdit");
                }
                findControl = myPanel.Controls.Find("cmdC" + i.ToString() + "Zapisz", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("cmdC" + i.ToString() + "Zapisz");
                }
                findControl = myPanel.Controls.Find("cmdZapiszWszystkie", false);
                if (findControl != null && findControl.Length > 0)
                {
                    myPanel.Controls.RemoveByKey("cmdZapiszWszystkie");
                }
            }

            // Entry 0 stands for the catalog price; each handled price is appended with its number
            // as value, so the combo order follows price numbers 1 to 10.
            cmbCena.Items.Clear();
            cmbCena.Items.Add(new ComboItem("cenę kartotekową", 0));

            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    // nColumns now indexes this price's grid column: handled prices take
                    // consecutive grid columns right after the delivery-price column, in
                    // price-number order. Example with all fixed columns shown and prices 2 and 5
                    // handled: price 2 reads column 7, price 5 reads column 8.
                    ++nColumns;

                    sHeaderText = "";
                    // The header text comes from the grid's first table style; with no table style
                    // the label and the combo entry get an empty name.
                    if (myResultGrid.TableStyles.Count > 0)
                    {
                        if (myResultGrid.TableStyles[0].GridColumnStyles.Count >= nColumns)
                        {
                            sHeaderText = myResultGrid.TableStyles[0].GridColumnStyles[nColumns].HeaderText;
                        }
                    }
                    cmbCena.Items.Add(new ComboItem("cenę '" + sHeaderText + "'", i));

                    // Each new control copies Top, Height and colour from the catalog-price
                    // control of the same row, so the dynamic columns share the designer's row
                    // layout; Left is 0 here and is corrected by SetControlPositionAndWidth.
                    lblWork = new Label();
                    lblWork.Name = "lC" + i.ToString();
                    lblWork.Text = sHeaderText;
                    lblWork.Height = lCenaDostawy.Height;
                    lblWork.BackColor = lCenaDostawy.BackColor;
                    lblWork.Left = 0;
                    lblWork.Top = lCenaDostawy.Top;
                    lblWork.Visible = true;
                    myPanel.Controls.Add(lblWork);

                    // View boxes are read-only and skipped by Tab; only the edit boxes below take
                    // part in the tab order.
                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "MarzaView";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabStop = false;
                    txtWork.Height = txtCKMarzaView.Height;
                    txtWork.BackColor = txtCKMarzaView.BackColor;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKMarzaView.Top;
                    txtWork.Visible = true;
                    myPanel.Controls.Add(txtWork);

                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "NettoView";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabStop = false;
                    txtWork.Height = txtCKNettoView.Height;
                    txtWork.BackColor = txtCKNettoView.BackColor;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKNettoView.Top;
                    txtWork.Visible = true;
                    myPanel.Controls.Add(txtWork);

                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "VATView";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabStop = false;
                    txtWork.Height = txtCKVATView.Height;
                    txtWork.BackColor = txtCKVATView.BackColor;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKVATView.Top;
                    txtWork.Visible = true;
                    myPanel.Controls.Add(txtWork);

                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "BruttoView";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabStop = false;
                    txtWork.Height = txtCKBruttoView.Height;
                    txtWork.BackColor = txtCKBruttoView.BackColor;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKBruttoView.Top;
                    txtWork.Visible = true;
                    myPanel.Controls.Add(txtWork);

                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "ZyskView";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabStop = false;
                    txtWork.Height = txtCKZyskView.Height;
                    txtWork.BackColor = txtCKZyskView.BackColor;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKZyskView.Top;
                    txtWork.Visible = true;
                    myPanel.Controls.Add(txtWork);

                    // Edit boxes start read-only and all share the same focus and key handlers.
                    // The TabIndex computed here, grid index plus five slots per price, is
                    // overwritten by the tab-order pass at the end of this method.
                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "MarzaEdit";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabIndex = myResultGrid.TabIndex + (5 * (i - 1)) + 1;
                    txtWork.Height = txtCKMarzaEdit.Height;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKMarzaEdit.Top;
                    txtWork.Visible = true;
                    txtWork.Enter += new System.EventHandler(TxtEnter);
                    txtWork.Leave += new System.EventHandler(TxtLeave);
                    txtWork.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtKeyPress);
                    txtWork.KeyDown += new System.Windows.Forms.KeyEventHandler(TxtKeyDown);
                    myPanel.Controls.Add(txtWork);

                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "NettoEdit";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabIndex = myResultGrid.TabIndex + (5 * (i - 1)) + 2;
                    txtWork.Height = txtCKNettoEdit.Height;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKNettoEdit.Top;
                    txtWork.Visible = true;
                    txtWork.Enter += new System.EventHandler(TxtEnter);
                    txtWork.Leave += new System.EventHandler(TxtLeave);
                    txtWork.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtKeyPress);
                    txtWork.KeyDown += new System.Windows.Forms.KeyEventHandler(TxtKeyDown);
                    myPanel.Controls.Add(txtWork);

                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "VATEdit";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabIndex = myResultGrid.TabIndex + (5 * (i - 1)) + 3;
                    txtWork.Height = txtCKVATEdit.Height;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKVATEdit.Top;
                    txtWork.Visible = true;
                    txtWork.Enter += new System.EventHandler(TxtEnter);
                    txtWork.Leave += new System.EventHandler(TxtLeave);
                    txtWork.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtKeyPress);
                    txtWork.KeyDown += new System.Windows.Forms.KeyEventHandler(TxtKeyDown);
                    myPanel.Controls.Add(txtWork);

                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "BruttoEdit";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabIndex = myResultGrid.TabIndex + (5 * (i - 1)) + 4;
                    txtWork.Height = txtCKBruttoEdit.Height;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKBruttoEdit.Top;
                    txtWork.Visible = true;
                    txtWork.Enter += new System.EventHandler(TxtEnter);
                    txtWork.Leave += new System.EventHandler(TxtLeave);
                    txtWork.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtKeyPress);
                    txtWork.KeyDown += new System.Windows.Forms.KeyEventHandler(TxtKeyDown);
                    myPanel.Controls.Add(txtWork);

                    txtWork = new TextBox();
                    txtWork.Name = "txtC" + i.ToString() + "ZyskEdit";
                    txtWork.Text = "";
                    txtWork.TextAlign = HorizontalAlignment.Right;
                    txtWork.ReadOnly = true;
                    txtWork.TabIndex = myResultGrid.TabIndex + (5 * (i - 1)) + 5;
                    txtWork.Height = txtCKZyskEdit.Height;
                    txtWork.Left = 0;
                    txtWork.Top = txtCKZyskEdit.Top;
                    txtWork.Visible = true;
                    txtWork.Enter += new System.EventHandler(TxtEnter);
                    txtWork.Leave += new System.EventHandler(TxtLeave);
                    txtWork.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TxtKeyPress);
                    txtWork.KeyDown += new System.Windows.Forms.KeyEventHandler(TxtKeyDown);
                    myPanel.Controls.Add(txtWork);

                    // Tag holds the price number i; every per-price save button shares the
                    // CmdCenyZapiszClick handler, so the sender's Tag is what tells the buttons
                    // apart. The button starts disabled.
                    cmdWork = new Button();
                    cmdWork.Name = "cmdC" + i.ToString() + "Zapisz";
                    cmdWork.Text = "Zapisz";
                    cmdWork.Enabled = false;
                    cmdWork.Height = cmdCKZmien.Height;
                    cmdWork.Left = 0;
                    cmdWork.Top = cmdCKZmien.Top;
                    cmdWork.Visible = true;
                    cmdWork.Tag = i;
                    cmdWork.Click += new System.EventHandler(this.CmdCenyZapiszClick);
                    myPanel.Controls.Add(cmdWork);

                    // Records that at least one price is handled, which decides whether the
                    // save-all button is created and given a tab stop.
                    bCenaWlaczona = true;
                }
            }

            // Selects the catalog-price entry, which is always present at index 0.
            cmbCena.SelectedIndex = 0;

            if (bCenaWlaczona == true)
            {
                // One save-all button, disabled at start, shares the row of the per-price save
                // buttons by copying cmdCKZmien's Top and Height.
                cmdWork = new Button();
                cmdWork.Name = "cmdZapiszWszystkie";
                cmdWork.Text = "Zapisz wszystkie ceny";
                cmdWork.Enabled = false;
                cmdWork.Height = cmdCKZmien.Height;
                cmdWork.Left = 0;
                cmdWork.Top = cmdCKZmien.Top;
                cmdWork.Visible = true;
                cmdWork.Click += new System.EventHandler(this.CmdCenyWszystkieZapiszClick);
                myPanel.Controls.Add(cmdWork);
            }

            // Reassigns the tab order from 0, row by row: the grid first, then for each of the
            // five edit rows the handled prices' boxes left to right followed by the catalog-price
            // box, then save-all, the per-price save buttons and the remaining form controls.
            // Example with prices 2 and 5 handled: grid 0, C2 Marza 1, C5 Marza 2, CK Marza 3, C2
            // Netto 4, and so on.
            myResultGrid.TabIndex = nTabIndex;
            ++nTabIndex;
            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    // The string indexer returns null for a name that is not present, so these
                    // lines rely on ObslugaCeny giving the same answers as in the creation loop
                    // above.
                    myPanel.Controls["txtC" + i.ToString() + "MarzaEdit"].TabIndex = nTabIndex;
                    ++nTabIndex;
                }
            }
            txtCKMarzaEdit.TabIndex = nTabIndex;
            ++nTabIndex;
            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    myPanel.Controls["txtC" + i.ToString() + "NettoEdit"].TabIndex = nTabIndex;
                    ++nTabIndex;
                }
            }
            txtCKNettoEdit.TabIndex = nTabIndex;
            ++nTabIndex;
            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    myPanel.Controls["txtC" + i.ToString() + "VATEdit"].TabIndex = nTabIndex;
                    ++nTabIndex;
                }
            }
            txtCKVATEdit.TabIndex = nTabIndex;
            ++nTabIndex;
            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    myPanel.Controls["txtC" + i.ToString() + "BruttoEdit"].TabIndex = nTabIndex;
                    ++nTabIndex;
                }
            }
            txtCKBruttoEdit.TabIndex = nTabIndex;
            ++nTabIndex;
            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    myPanel.Controls["txtC" + i.ToString() + "ZyskEdit"].TabIndex = nTabIndex;
                    ++nTabIndex;
                }
            }
            txtCKZyskEdit.TabIndex = nTabIndex;
            ++nTabIndex;
            if (bCenaWlaczona == true)
            {
                myPanel.Controls["cmdZapiszWszystkie"].TabIndex = nTabIndex;
                ++nTabIndex;
            }
            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    myPanel.Controls["cmdC" + i.ToString() + "Zapisz"].TabIndex = nTabIndex;
                    ++nTabIndex;
                }
            }
            // Controls outside the price band follow, so Tab leaves the price area only after
            // every save button.
            cmdCKZmien.TabIndex = nTabIndex;
            ++nTabIndex;
            cmdPokazDokDostawy.TabIndex = nTabIndex;
            ++nTabIndex;
            cmbMagazyn.TabIndex = nTabIndex;
            ++nTabIndex;
            cmbGrupa.TabIndex = nTabIndex;
            ++nTabIndex;
            cmbCecha.TabIndex = nTabIndex;
            ++nTabIndex;
            cmdPobierzTowary.TabIndex = nTabIndex;
            ++nTabIndex;
            cmdParameters.TabIndex = nTabIndex;
        }

        /// <summary>
        /// Aligns the panel's columns with the grid's current column positions and widths. Because
        /// GetColumnPosition subtracts the horizontal scroll value, calling this again after the
        /// grid scrolls or its columns change keeps the panel under the grid.
        /// </summary>
        private void SetControlPositionAndWidth(object sender, System.EventArgs e)
        {
            if (m_bSetControls == false)
            {
                return;
            }

            int i = 0;
            System.Windows.Forms.Control[] findControl = null;
            int nColumns = 0;
            int nColumnCK = 0;
            int nPosition2 = 0;
            int nPosition3 = 0;
            int nWidth = 0;

            // Same fixed-column count as in CreateMyPanel; nColumns is the index of the
            // delivery-price column.
            nColumns = 6;
            if (m_Parameters.WidocznoscNazwy == false)
            {
                --nColumns;
            }
            if (m_Parameters.WidocznoscJm == false)
            {
                --nColumns;
            }
            if (m_Parameters.WidocznoscDatyDostawy == false)
            {
                --nColumns;
            }

            // The catalog-price column comes after the delivery-price column and all handled
            // prices. Example: all fixed columns shown and prices 2 and 5 handled gives 6 + 1 + 2
            // = 9.
            nColumnCK = nColumns + 1;
            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    ++nColumnCK;
                }
            }
            nPosition2 = GetColumnPosition(nColumns);
            lCenaDostawy.Left = nPosition2;
            txtCDNettoView.Left = nPosition2;
            txtCDVATView.Left = nPosition2;
            txtCDBruttoView.Left = nPosition2;
            txtCDNettoView2.Left = nPosition2;
            txtCDVATView2.Left = nPosition2;
            txtCDBruttoView2.Left = nPosition2;
            // Row captions sit directly left of the delivery-price column, their right edge on its
            // left edge; lMarzaView's width is used for all ten captions.
            nPosition3 = nPosition2 - lMarzaView.Width;
            lMarzaView.Left = nPosition3;
            lNettoView.Left = nPosition3;
            lVATView.Left = nPosition3;
            lBruttoView.Left = nPosition3;
            lZyskView.Left = nPosition3;
            lMarzaEdit.Left = nPosition3;
            lNettoEdit.Left = nPosition3;
            lVATEdit.Left = nPosition3;
            lBruttoEdit.Left = nPosition3;
            lZyskEdit.Left = nPosition3;
            nWidth = GetColumnWidth(nColumns);
            lCenaDostawy.Width = nWidth;
            txtCDNettoView.Width = nWidth;
            txtCDVATView.Width = nWidth;
            txtCDBruttoView.Width = nWidth;
            txtCDNettoView2.Width = nWidth;
            txtCDVATView2.Width = nWidth;
            txtCDBruttoView2.Width = nWidth;
            // Handled price columns follow the delivery-price column; nColumns advances only for
            // handled prices, matching the increments in CreateMyPanel.
            nColumns = nColumns + 1;
            for (i = 1; i <= 10; ++i)
            {
                if (m_Parameters.ObslugaCeny(i))
                {
                    nPosition2 = GetColumnPosition(nColumns);
                    // Indexing by name returns null for a control CreateMyPanel did not create, so
                    // this needs the panel built for the same handled prices, or a
                    // NullReferenceException follows.
                    myPanel.Controls["lC" + i.ToString()].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "MarzaView"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "NettoView"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "VATView"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "BruttoView"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "ZyskView"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "MarzaEdit"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "NettoEdit"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "VATEdit"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "BruttoEdit"].Left = nPosition2;
                    myPanel.Controls["txtC" + i.ToString() + "ZyskEdit"].Left = nPosition2;
                    myPanel.Controls["cmdC" + i.ToString() + "Zapisz"].Left = nPosition2;
                    nWidth = GetColumnWidth(nColumns);
                    myPanel.Controls["lC" + i.ToString()].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "MarzaView"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "NettoView"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "VATView"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "BruttoView"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "ZyskView"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "MarzaEdit"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "NettoEdit"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "VATEdit"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "BruttoEdit"].Width = nWidth;
                    myPanel.Controls["txtC" + i.ToString() + "ZyskEdit"].Width = nWidth;
                    myPanel.Controls["cmdC" + i.ToString() + "Zapisz"].Width = nWidth;
                    ++nColumns;
                }
            }
            nPosition2 = GetColumnPosition(nColumnCK);
            lCenaKartotekowa.Left = nPosition2;
            txtCKMarzaView.Left = nPosition2;
            txtCKNettoView.Left = nPosition2;
            txtCKVATView.Left = nPosition2;
            txtCKBruttoView.Left = nPosition2;
            txtCKZyskView.Left = nPosition2;
            txtCKMarzaEdit.Left = nPosition2;
            txtCKNettoEdit.Left = nPosition2;
            txtCKVATEdit.Left = nPosition2;
            txtCKBruttoEdit.Left = nPosition2;
            txtCKZyskEdit.Left = nPosition2;
            nWidth = GetColumnWidth(nColumnCK);
            lCenaKartotekowa.Width = nWidth;
            txtCKMarzaView.Width = nWidth;
            txtCKNettoView.Width = nWidth;
            txtCKVATView.Width = nWidth;
            txtCKBruttoView.Width = nWidth;
            txtCKZyskView.Width = nWidth;
            txtCKMarzaEdit.Width = nWidth;
            txtCKNettoEdit.Width = nWidth;
            txtCKVATEdit.Width = nWidth;
            txtCKBruttoEdit.Width = nWidth;
            txtCKZyskEdit.Width = nWidth;
            // The separator spans from the row captions to the right edge of the catalog-price
            // column.
            lSeparator.Left = lMarzaView.Left;
            lSeparator.Width = txtCKMarzaView.Left + txtCKMarzaView.Width - lSeparator.Left;
            cmdCKZmien.Left = txtCKMarzaView.Left;
            cmdCKZmien.Width = txtCKMarzaView.Width;
            // The save-all button exists only when some price is handled; it is placed under the
            // delivery-price column.
            findControl = myPanel.Controls.Find("cmdZapiszWszystkie", false);
            if (findControl != null && findControl.Length > 0)
            {
                myPanel.Controls["cmdZapiszWszystkie"].Left = txtCDNettoView.Left;
                myPanel.Controls["cmdZapiszWszystkie"].Width = txtCDNettoView.Width;
            }
        }

        /// <summary>
        /// Returns the x position of a grid column's left edge in the grid's parent coordinates:
        /// the sum of the widths of all earlier columns in the first table style, plus the grid's
        /// Left, minus the horizontal scroll value. Example: Left 10, widths 50, 100, 80, scroll
        /// 30, index 2 gives 50 + 100 = 150, then 10 - 30 + 150 = 130.
        /// </summary>
        private int GetColumnPosition(int A_nIndexColumn)
        {
            int nReturn = 0;
            int i = 0;
            int nScrollValue = 0;

            // The horizontal scroll bar is found among the grid's child controls by exact type; if
            // none is found the offset stays 0, and if several matched, the last one's value would
            // be used.
            foreach (Control ctrlWork in myResultGrid.Controls)
            {
                if (ctrlWork.GetType().Equals(typeof(HScrollBar)))
                {
                    nScrollValue = ((HScrollBar)ctrlWork).Value;
                }
            }

            // Without a table style there are no column widths, and 0 is returned before the
            // grid's Left is added.
            if (myResultGrid.TableStyles.Count < 1)
            {
                return nReturn;
            }

            // Indices past the last column style add nothing, so an index beyond the column count
            // gives the right edge of the last column.
            for (i = 0; i < A_nIndexColumn; ++i)
            {
                if (i < myResultGrid.TableStyles[0].GridColumnStyles.Count)
                {
                    nReturn += myResultGrid.TableStyles[0].GridColumnStyles[i].Width;
                }
            }
            // The scroll value is subtracted because scrolling right moves columns left; only
            // column widths are summed, with no row-header width added.
            nReturn = myResultGrid.Left - nScrollValue + nReturn;

            return nReturn;
        }

        /// <summary>
        /// Width of one column of the first table style; 0 when there is no table style or the
        /// index is at or past the column count, so controls for a missing column get zero width.
        /// </summary>
        private int GetColumnWidth(int A_nIndexColumn)
        {
            int nReturn = 0;

            if (myResultGrid.TableStyles.Count < 1)
            {
                return nReturn;
            }

            if (A_nIndexColumn >= myResultGrid.TableStyles[0].GridColumnStyles.Count)
            {
                return nReturn;
            }

            nReturn = myResultGrid.TableStyles[0].GridColumnStyles[A_nIndexColumn].Width;

            return nReturn;
        }

        #endregion Tworzenie panelu zawierającego edytowalne ceny

        #region Rozpoznawanie pierwszego znaku wprowadzanego w polach

        /// <summary>
        /// Focus handler for every dynamic edit box: sets m_bEdit and keeps the text the box had on
        /// entry in m_strFirstValue, so the value from before any typing stays available, then
        /// passes the event on to ControlTools.TextBox_Enter. The sender is cast to TextBox, so
        /// this handler may only be attached to text boxes.
        /// </summary>
        private void TxtEnter(System.Object sender, System.EventArgs e)
        {
            m_bEdit = true;
            m_strFirstValue = ((TextBox)sender).Text;
            ControlTools.TextBox_Enter(sender, e);
        }

        /// <summary>
        /// Passes the event to ControlTools.TextBox_Enter without setting m_bEdit or recording the
        /// starting text.
        /// </summary>
        private void TxtWartoscEnter(System.Object sender, System.EventArgs e)
        {
            ControlTools.TextBox_Enter(sender, e);
        }

        #endregion Rozpoznawanie pierwszego znaku wprowadzanego w polach
    }
}
