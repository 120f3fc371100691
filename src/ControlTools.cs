using System;
using System.Windows.Forms;

namespace KalkulacjeCen
{
	/// <summary>
	/// Wspólna obsługa pól edycyjnych i symbol rekordu ustawień zestawienia w adr__Ewid.
	/// </summary>
	public static class ControlTools
	{
		public const string SymbolZest = "KALKULACJECEN";

		public static void TextBox_Enter(object sender, EventArgs e)
		{
			((TextBox)sender).Select(0, ((TextBox)sender).Text.Length);
		}

		/// <summary>
		/// Cyfry, backspace i jeden przecinek dziesiętny; kropka zamienia się w przecinek.
		/// </summary>
		public static void Double_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool wynik = false;
			string tekst = ((TextBox)sender).Text.Trim();
			double val = 0;
			switch (e.KeyChar)
			{
				case ',':
					if (tekst.IndexOf(',') >= 0 || (tekst.Length > 0 && !double.TryParse(tekst, out val))) wynik = true;
					break;
				case '.':
					if (tekst.IndexOf(',') >= 0 || (tekst.Length > 0 && !double.TryParse(tekst, out val))) wynik = true;
					else e.KeyChar = ',';
					break;
				default:
					if ((e.KeyChar < '0' && e.KeyChar != 8) || e.KeyChar > '9') wynik = true;
					break;
			}
			e.Handled = wynik;
		}

		/// <summary>
		/// Puste pole zostaje puste, liczba dostaje postać "#0.00", inny tekst jest czyszczony.
		/// </summary>
		public static void Double_Leave(object sender, EventArgs e)
		{
			string tekst = ((TextBox)sender).Text.Trim();
			double val = 0;
			if (tekst.Length > 0)
				tekst = double.TryParse(tekst, out val) ? val.ToString("#0.00") : "";
			((TextBox)sender).Text = tekst;
		}
	}
}
