// Working replacement for the Sirius grid library (not served): a DataGrid bound to a DataView that it
// sorts, columns that paint numbers and dates in their formats and an arrow on the current row, and
// column widths that the user drags kept in the registry under RegisterPrefsPath as "Column{ListNumber}".
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Sirius
{
	public class GridView : DataGrid
	{
		public bool SortAscent { get; set; } = true;
		public int SortedColumn { get; set; }
		public string RegisterPrefsPath { get; set; }
		public int RowLines { get; set; } = 1;

		public int RowHeight
		{
			get { return PreferredRowHeight; }
			set { PreferredRowHeight = value; }
		}

		/// <summary>
		/// The grid lists rows and adds none: the bound view takes no new rows, so an empty list has no
		/// cell to edit.
		/// </summary>
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				if (value is DataView)
					((DataView)value).AllowNew = false;
				base.DataSource = value;
			}
		}

		public DataView dataView
		{
			get { return DataSource as DataView; }
		}

		public int Count
		{
			get { return dataView == null ? 0 : dataView.Count; }
		}

		public void MakeSort()
		{
			if (dataView != null && SortedColumn >= 0 && SortedColumn < dataView.Table.Columns.Count)
				dataView.Sort = dataView.Table.Columns[SortedColumn].ColumnName + (SortAscent ? " ASC" : " DESC");
		}
	}

	public class TextColumn : DataGridTextBoxColumn
	{
		protected readonly GridView m_Grid;

		public int ListNumber { get; set; } = -1;
		public StringAlignment StringAlignment { get; set; } = StringAlignment.Near;
		public string StringFormat { get; set; } = "{0}";

		public TextColumn(GridView A_Grid, Font A_Font)
		{
			m_Grid = A_Grid;
			WidthChanged += ZapiszSzerokosc;
		}

		private void ZapiszSzerokosc(object sender, EventArgs e)
		{
			if (ListNumber < 0 || string.IsNullOrEmpty(m_Grid.RegisterPrefsPath))
				return;
			using (RegistryKey rsk = Registry.CurrentUser.CreateSubKey(m_Grid.RegisterPrefsPath))
				rsk.SetValue("Column" + ListNumber, Width);
		}

		/// <summary>
		/// A list cell is not edited: no edit box covers the arrow or the formatted text.
		/// </summary>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
		}

		protected virtual string Tekst(object A_Wartosc)
		{
			return string.Format(StringFormat, A_Wartosc);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			object o = GetColumnValueAtRow(source, rowNum);
			g.FillRectangle(backBrush, bounds);
			using (System.Drawing.StringFormat sf = new System.Drawing.StringFormat(StringFormatFlags.NoWrap))
			{
				sf.Alignment = StringAlignment;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(o == null || Convert.IsDBNull(o) ? "" : Tekst(o), m_Grid.Font, foreBrush, bounds, sf);
			}
		}
	}

	public class DateColumn : TextColumn
	{
		public DateColumn(GridView A_Grid, Font A_Font) : base(A_Grid, A_Font)
		{
			StringFormat = "d";
		}

		protected override string Tekst(object A_Wartosc)
		{
			return A_Wartosc is DateTime ? ((DateTime)A_Wartosc).ToString(StringFormat) : A_Wartosc.ToString();
		}
	}

	public class ArrowColumn : TextColumn
	{
		public ArrowColumn(GridView A_Grid) : base(A_Grid, A_Grid.Font)
		{
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			g.FillRectangle(backBrush, bounds);
			if (rowNum != m_Grid.CurrentRowIndex)
				return;
			int x = bounds.Left + bounds.Width / 2 - 2, y = bounds.Top + bounds.Height / 2;
			g.FillPolygon(foreBrush, new Point[] { new Point(x, y - 4), new Point(x + 4, y), new Point(x, y + 4) });
		}
	}
}
