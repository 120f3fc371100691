/*
 * Keeps the product grid and the tw_Cena table in step when a price is edited, and builds the
 * tables the grid shows. ZmienCeneKartotekowa and ZmienCene take a new price, optionally write it
 * with the dependent profit, markup and margin columns in one UPDATE on m_Connection, then put the
 * new values and a recomputed margin into the row of myResultGrid.dataView. With refreshOnly true,
 * both skip the database and only refresh the grid row. GetTableStructure defines the fixed column
 * layout those methods address by name. GetDataView fills a table straight from a query, and
 * GetColumnBounds finds a column's horizontal position in the grid's first table style.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using InsERT;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace KalkulacjeCen
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rounds the new base price by the flags in m_Parameters.ZaokraglanieNormalne, writes it
		/// as tc_CenaNetto0 unless refreshOnly is set, and always shows it in the row's base-price
		/// columns.
		/// </summary>
		void ZmienCeneKartotekowa(int rowIndex, decimal cenaKartotekowa, bool refreshOnly)
		{
			if (myResultGrid.Count == 0) return;

			long nIdTowar = 0;
			// A missing or unparsable tw_Id leaves 0, and the method stops, even when it is only
			// refreshing the grid.
			Int64.TryParse(myResultGrid.dataView[rowIndex]["tw_Id"].ToString(), out nIdTowar);
			if (nIdTowar == 0) return;

			// Bit 2 rounds to a whole amount. Exact halves are first lowered by 0.01 so they
			// always go down: 3.5 becomes 3.49 and then 3, where Math.Round's default to-even
			// rounding would give 4.
			if ((m_Parameters.ZaokraglanieNormalne & 2) != 0)
			{
				if (cenaKartotekowa - (int)cenaKartotekowa == 0.5M)
					cenaKartotekowa = cenaKartotekowa - 0.01M;
				cenaKartotekowa = Math.Round(cenaKartotekowa);
			}
			// Bit 4 keeps one decimal place, otherwise two, so 12.345 becomes 12.3 or 12.34
			// (to-even rounding).
			int nMiejsceZKonca = (m_Parameters.ZaokraglanieNormalne & 4) != 0 ? 1 : 2;
			cenaKartotekowa = Math.Round(cenaKartotekowa, nMiejsceZKonca);

			if (!refreshOnly)
			{
				using (OleDbCommand cmdSql = new OleDbCommand("", m_Connection))
				{
					string s = " UPDATE tw_Cena SET";
					// decimal.ToString follows the current culture, so a decimal comma is turned
					// into a dot to form a valid SQL number literal.
					s += " tc_CenaNetto0 = " + cenaKartotekowa.ToString().Replace(",", ".") + ",";
					// Only price levels that ObslugaCeny enables get their profit, markup and
					// margin recomputed against the new base price.
					for (int i = 1; i <= 10; i++)
					{
						if (m_Parameters.ObslugaCeny(i))
						{
							// With base 80 and a level price of 100, Zysk is 20, Narzut 20/80*100
							// = 25 and Marza 20/100*100 = 20. A zero base or level price is
							// divided as 1, so the result is the plain difference times 100.
							s += String.Format(" tc_Zysk{0} = (tc_CenaNetto{0} - {1}),", i, cenaKartotekowa.ToString().Replace(",", "."));
							s += String.Format(" tc_Narzut{0} = ROUND((tc_CenaNetto{0} - {1}) / {2} * 100, 2),", i, cenaKartotekowa.ToString().Replace(",", "."), (cenaKartotekowa == 0 ? "1" : cenaKartotekowa.ToString().Replace(",", ".")));
							s += String.Format(" tc_Marza{0} = ROUND((tc_CenaNetto{0} - {1}) / (CASE tc_CenaNetto{0} WHEN 0 THEN 1 ELSE tc_CenaNetto{0} END) * 100, 2),", i, cenaKartotekowa.ToString().Replace(",", "."));
						}
					}
					// This is the last SET item and carries no comma; every item before it must
					// end with one.
					s += " tc_DataKursuWaluty = GETDATE()";
					s += String.Format(" WHERE tc_IdTowar = {0}", nIdTowar);

					cmdSql.CommandText = s;
					cmdSql.ExecuteNonQuery();
				}
			}

			decimal cenaDostawy = 0.0M;
			// An empty or unparsable delivery price counts as 0.
			decimal.TryParse(myResultGrid.dataView[rowIndex]["w_CenaDostawy"].ToString(), out cenaDostawy);

			myResultGrid.dataView[rowIndex]["w_CenaKartotekowa"] = cenaKartotekowa;
			myResultGrid.dataView[rowIndex]["w_CenaKartotekowab"] = cenaKartotekowa;
			// A price of 100 with delivery price 75 gives a margin of 25. A zero price gives 0
			// instead of dividing by zero.
			myResultGrid.dataView[rowIndex]["w_MarzaKartotekowa"] = (cenaKartotekowa != 0.0M ? Math.Round((cenaKartotekowa - cenaDostawy) / cenaKartotekowa * 100.0M, 2) : 0.0M);
		}

		/// <summary>
		/// Writes the net and gross price of level nIdxCena and the profit figures that depend on
		/// it. Returns without effect if the grid is empty or the level is not handled.
		/// </summary>
		void ZmienCene(int rowIndex, int nIdxCena, decimal cenaNetto, decimal cenaBrutto, bool refreshOnly)
		{
			if (myResultGrid.Count == 0 || !m_Parameters.ObslugaCeny(nIdxCena)) return;

			if (!refreshOnly)
			{
				// The product id is only needed for the UPDATE, so a refresh-only call proceeds
				// without it.
				long nIdTowar = 0;
				Int64.TryParse(myResultGrid.dataView[rowIndex]["tw_Id"].ToString(), out nIdTowar);
				if (nIdTowar == 0) return;

				using (OleDbCommand cmdSql = new OleDbCommand("", m_Connection))
				{
					string s = " UPDATE tw_Cena SET";
					s += " tc_CenaNetto" + nIdxCena.ToString() + " = " + cenaNetto.ToString().Replace(",", ".") + ",";
					s += " tc_CenaBrutto" + nIdxCena.ToString() + " = " + cenaBrutto.ToString().Replace(",", ".") + ",";
					// SET expressions read the row as it was before the update, so the new net price is
					// used itself here, not its column.
					s += " tc_Zysk" + nIdxCena.ToString() + " = (" + cenaNetto.ToString().Replace(",", ".") + " - tc_CenaNetto0),";
					// Markup is measured against the base price tc_CenaNetto0, margin against the
					// new net price, and each zero divisor is replaced by 1. A new net of 120 over
					// a base of 100 gives Zysk 20, Narzut 20 and Marza 16.67.
					s += " tc_Narzut" + nIdxCena.ToString() + " = ROUND((" + cenaNetto.ToString().Replace(",", ".") + " - tc_CenaNetto0) / (CASE tc_CenaNetto0 WHEN 0 THEN 1 ELSE tc_CenaNetto0 END) * 100, 2),";
					s += " tc_Marza" + nIdxCena.ToString() + " = ROUND((" + cenaNetto.ToString().Replace(",", ".") + " - tc_CenaNetto0) / (CASE " + cenaNetto.ToString().Replace(",", ".") + " WHEN 0 THEN 1 ELSE " + cenaNetto.ToString().Replace(",", ".") + " END) * 100, 2),";
					s += " tc_DataKursuWaluty = GETDATE()";
					s += String.Format(" WHERE tc_IdTowar = {0}", nIdTowar);

					cmdSql.CommandText = s;
					cmdSql.ExecuteNonQuery();
				}
			}

			decimal cenaDostawy = 0.0M;
			decimal.TryParse(myResultGrid.dataView[rowIndex]["w_CenaDostawy"].ToString(), out cenaDostawy);

			// WgCenNetto picks which price goes into the main w_CenaN column; the "b" column gets
			// the other one.
			if (m_Parameters.WgCenNetto)
			{
				myResultGrid.dataView[rowIndex]["w_Cena" + nIdxCena.ToString()] = cenaNetto;
				myResultGrid.dataView[rowIndex]["w_Cena" + nIdxCena.ToString() + "b"] = cenaBrutto;
			}
			else
			{
				myResultGrid.dataView[rowIndex]["w_Cena" + nIdxCena.ToString()] = cenaBrutto;
				myResultGrid.dataView[rowIndex]["w_Cena" + nIdxCena.ToString() + "b"] = cenaNetto;
			}
			// Re-reads the main column, so the margin below uses the price shown there: net when
			// WgCenNetto is set, otherwise gross. A shown 123 over a delivery price of 100 gives
			// 18.7.
			decimal.TryParse(myResultGrid.dataView[rowIndex]["w_Cena" + nIdxCena.ToString()].ToString(), out cenaNetto);
			myResultGrid.dataView[rowIndex]["w_Marza" + nIdxCena.ToString()] = (cenaNetto != 0.0M ? Math.Round((cenaNetto - cenaDostawy) / cenaNetto * 100.0M, 2) : 0.0M);
		}

		/// <summary>
		/// Returns only a horizontal span: X is the summed width of the columns before the named
		/// one, Y and Height stay 0.
		/// </summary>
		Rectangle GetColumnBounds(string name)
		{
			int n = 0, width = 0;
			foreach (DataGridColumnStyle col in myResultGrid.TableStyles[0].GridColumnStyles)
			{
				if (col.MappingName == name)
				{
					width = col.Width;
					break;
				}
				else
				{
					// With widths 50, 100 and 80 and the third column named, X ends as 150 and the
					// width as 80.
					n += col.Width;
				}
			}
			// An unknown name yields X equal to the total width of all columns and a width of 0.
			return new Rectangle(n, 0, width, 0);
		}

		/// <summary>
		/// Runs the query on m_Connection and copies every row into a new table. Columns are named
		/// from A_fields by position, so it must hold at least as many names as the query returns
		/// columns.
		/// </summary>
		private DataView GetDataView(string A_strSQL, string[] A_fields)
		{
			OleDbCommand cmdSql = new OleDbCommand();
			OleDbDataReader dr = null;
			DataView dv = new DataView();
			object[] values = null;  // tablica wartości zwracanych przez daneReader

			cmdSql.Connection = m_Connection;
			cmdSql.CommandText = A_strSQL;

			dr = cmdSql.ExecuteReader();

			values = new object[dr.FieldCount];
			dv.Table = new DataTable("tabela");
			// New columns start as strings until their types are set below.
			for (int i = 0; i < dr.FieldCount; i++) dv.Table.Columns.Add(new DataColumn(A_fields[i]));

			dv.Table.BeginLoadData();
			while (dr.Read())
			{
				// Types are set from the reader just before the first row is added, since a
				// column's DataType cannot change once the table holds data. Column 1 stays a
				// string.
				if (dv.Table.Rows.Count == 0)
				{
					for (int i = 0; i < dv.Table.Columns.Count; i++)
					{
						if (i != 1)
							dv.Table.Columns[i].DataType = dr.GetFieldType(i);
					}
				}

				dr.GetValues(values);
				// The same values array is reused for each row; Rows.Add copies its contents into
				// the new row.
				dv.Table.Rows.Add(values);
			}
			dv.Table.EndLoadData();

			dr.Close();

			return dv;
		}

		/// <summary>
		/// Builds the empty table behind the result grid. The trailing numbers give each column's
		/// ordinal, which follows the order of the Add calls below.
		/// </summary>
		DataView GetTableStructure()
		{
			DataView dv = new DataView();
			DataColumn dc = null;

			dv.Table = new DataTable("tabela");

			// The grid code addresses these columns by name, so renaming one also means changing
			// the string keys used in ZmienCene and ZmienCeneKartotekowa.
			dv.Table.Columns.Add(new DataColumn("w_Id", Type.GetType("System.Int32")));//0

			dc = new DataColumn("w_Symbol", Type.GetType("System.String"));
			dc.Caption = "Symbol";//1
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Nazwa", Type.GetType("System.String"));
			dc.Caption = "Nazwa";//2
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Jm", Type.GetType("System.String"));
			dc.Caption = "J.m.";//3
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_DataDostawy", Type.GetType("System.DateTime"));
			dc.Caption = "Data dostawy";//4
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Stan", Type.GetType("System.Decimal"));
			dc.Caption = "Stan";//5
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_CenaDostawy", Type.GetType("System.Double"));
			dc.Caption = "Cena dostawy";//6
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena1", Type.GetType("System.Double"));
			dc.Caption = "Cena1";//7
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena2", Type.GetType("System.Double"));
			dc.Caption = "Cena2";//8
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena3", Type.GetType("System.Double"));
			dc.Caption = "Cena3";//9
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena4", Type.GetType("System.Double"));
			dc.Caption = "Cena4";//10
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena5", Type.GetType("System.Double"));
			dc.Caption = "Cena5";//11
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena6", Type.GetType("System.Double"));
			dc.Caption = "Cena6";//12
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena7", Type.GetType("System.Double"));
			dc.Caption = "Cena7";//13
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena8", Type.GetType("System.Double"));
			dc.Caption = "Cena8";//14
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena9", Type.GetType("System.Double"));
			dc.Caption = "Cena9";//15
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_Cena10", Type.GetType("System.Double"));
			dc.Caption = "Cena10";//16
			dv.Table.Columns.Add(dc);

			dc = new DataColumn("w_CenaKartotekowa", Type.GetType("System.Double"));
			dc.Caption = "Cena kartotekowa";//17
			dv.Table.Columns.Add(dc);

			// From here on, columns get no caption, so their names double as headers wherever
			// captions are read.
			dv.Table.Columns.Add(new DataColumn("tw_Id", Type.GetType("System.Int32")));//18
			dv.Table.Columns.Add(new DataColumn("w_PKWiU", Type.GetType("System.String")));//19
			dv.Table.Columns.Add(new DataColumn("tw_SWW", Type.GetType("System.String")));//20
			dv.Table.Columns.Add(new DataColumn("w_VATSp", Type.GetType("System.Double")));//21
			dv.Table.Columns.Add(new DataColumn("w_VATZk", Type.GetType("System.Double")));//22
			dv.Table.Columns.Add(new DataColumn("w_VATZkOpis", Type.GetType("System.String")));//23
			dv.Table.Columns.Add(new DataColumn("w_DokDostawyId", Type.GetType("System.Int32")));//24
			dv.Table.Columns.Add(new DataColumn("w_DokDostawy", Type.GetType("System.String")));//25
			dv.Table.Columns.Add(new DataColumn("w_Dostawca", Type.GetType("System.String")));//26

			// Each "b" column pairs with the w_CenaN column of the same number and holds the price
			// that the main column does not show.
			dv.Table.Columns.Add(new DataColumn("w_Cena1b", Type.GetType("System.Double")));//27
			dv.Table.Columns.Add(new DataColumn("w_Cena2b", Type.GetType("System.Double")));//28
			dv.Table.Columns.Add(new DataColumn("w_Cena3b", Type.GetType("System.Double")));//29
			dv.Table.Columns.Add(new DataColumn("w_Cena4b", Type.GetType("System.Double")));//30
			dv.Table.Columns.Add(new DataColumn("w_Cena5b", Type.GetType("System.Double")));//31
			dv.Table.Columns.Add(new DataColumn("w_Cena6b", Type.GetType("System.Double")));//32
			dv.Table.Columns.Add(new DataColumn("w_Cena7b", Type.GetType("System.Double")));//33
			dv.Table.Columns.Add(new DataColumn("w_Cena8b", Type.GetType("System.Double")));//34
			dv.Table.Columns.Add(new DataColumn("w_Cena9b", Type.GetType("System.Double")));//35
			dv.Table.Columns.Add(new DataColumn("w_Cena10b", Type.GetType("System.Double")));//36
			dv.Table.Columns.Add(new DataColumn("w_CenaKartotekowab", Type.GetType("System.Double")));//37

			// Margins in percent, filled by the price-changing methods from the shown price and
			// w_CenaDostawy.
			dv.Table.Columns.Add(new DataColumn("w_Marza1", Type.GetType("System.Double")));//38
			dv.Table.Columns.Add(new DataColumn("w_Marza2", Type.GetType("System.Double")));//39
			dv.Table.Columns.Add(new DataColumn("w_Marza3", Type.GetType("System.Double")));//40
			dv.Table.Columns.Add(new DataColumn("w_Marza4", Type.GetType("System.Double")));//41
			dv.Table.Columns.Add(new DataColumn("w_Marza5", Type.GetType("System.Double")));//42
			dv.Table.Columns.Add(new DataColumn("w_Marza6", Type.GetType("System.Double")));//43
			dv.Table.Columns.Add(new DataColumn("w_Marza7", Type.GetType("System.Double")));//44
			dv.Table.Columns.Add(new DataColumn("w_Marza8", Type.GetType("System.Double")));//45
			dv.Table.Columns.Add(new DataColumn("w_Marza9", Type.GetType("System.Double")));//46
			dv.Table.Columns.Add(new DataColumn("w_Marza10", Type.GetType("System.Double")));//47
			dv.Table.Columns.Add(new DataColumn("w_MarzaKartotekowa", Type.GetType("System.Double")));//48
			dv.Table.Columns.Add(new DataColumn("w_Opis", Type.GetType("System.String")));//49
			dv.Table.Columns.Add(new DataColumn("w_Pole1", Type.GetType("System.String")));//50
			dv.Table.Columns.Add(new DataColumn("w_Pole2", Type.GetType("System.String")));//51
			dv.Table.Columns.Add(new DataColumn("w_Pole3", Type.GetType("System.String")));//52
			dv.Table.Columns.Add(new DataColumn("w_Pole4", Type.GetType("System.String")));//53
			dv.Table.Columns.Add(new DataColumn("w_Pole5", Type.GetType("System.String")));//54
			dv.Table.Columns.Add(new DataColumn("w_Pole6", Type.GetType("System.String")));//55
			dv.Table.Columns.Add(new DataColumn("w_Pole7", Type.GetType("System.String")));//56
			dv.Table.Columns.Add(new DataColumn("w_Pole8", Type.GetType("System.String")));//57

			return dv;
		}
	}
}
