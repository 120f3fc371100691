using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KalkulacjeCen.Tests
{
	/// <summary>
	/// The tests' own database (stubs/db.sh creates it once a run, when the saved grid widths are
	/// dropped too), filled with dane.sql before each test.
	/// </summary>
	static class Baza
	{
		public const string Nazwa = "kalkulacje_test";
		public const string ConnectionString = "Provider=SQLOLEDB.1;Password=kalk;Persist Security Info=True;User ID=kalk;Initial Catalog=" + Nazwa + ";Data Source=localhost";
		/// <summary>The add-on's settings record; the values follow, from adr_Skrytka to adr_NrLokalu.</summary>
		public const string Ustawienia = "INSERT INTO adr__Ewid (adr_Id, adr_Symbol, adr_Skrytka, adr_Powiat, adr_Gmina, adr_Poczta, adr_NIP, adr_Kod, adr_Telefon, adr_Faks, adr_NrLokalu) VALUES (-1, 'KALKULACJECEN', ";
		private static bool s_bUtworzona;

		public static void Przygotuj(params string[] A_Polecenia)
		{
			if (!s_bUtworzona)
			{
				string strKatalog = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(strKatalog, "stubs", "db.sh")))
					strKatalog = Path.GetDirectoryName(strKatalog.TrimEnd('/'));
				Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(strKatalog, "stubs", "db.sh") + "\" " + Nazwa) { UseShellExecute = false });
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\FENVEREN\KalkulacjeCen\Lista", false);
				s_bUtworzona = true;
			}
			Wykonaj(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dane.sql")));
			foreach (string s in A_Polecenia)
				Wykonaj(s);
		}

		private static OdbcConnection Polacz()
		{
			OdbcConnection c = new OdbcConnection("Driver={PostgreSQL Unicode};Server=localhost;Database=" + Nazwa + ";Uid=kalk;Pwd=kalk;");
			c.Open();
			return c;
		}

		public static void Wykonaj(string A_strSQL)
		{
			using (OdbcConnection c = Polacz())
			using (OdbcCommand cmd = new OdbcCommand(A_strSQL, c))
				cmd.ExecuteNonQuery();
		}

		public static object Wartosc(string A_strSQL)
		{
			using (OdbcConnection c = Polacz())
			using (OdbcCommand cmd = new OdbcCommand(A_strSQL, c))
				return cmd.ExecuteScalar();
		}
	}

	/// <summary>
	/// Opens frmMain behind the licence check as FrmMainLoad would, calls its handlers and answers its dialogs.
	/// </summary>
	static class Okno
	{
		const BindingFlags Wszystkie = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static frmMain Otworz()
		{
			ADODB.Connection con = new ADODB.ConnectionClass();
			con.ConnectionString = Baza.ConnectionString;
			frmMain f = new frmMain(con, 2, "Tester");
			f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, typeof(frmMain).GetMethod("FrmMainLoad", Wszystkie));
			object c = Pole(f, "m_Connection");
			c.GetType().GetMethod("Open").Invoke(c, null);
			Wywolaj(f, "PrzygotujOkno");
			UstawPole(f, "m_bFirst", false);
			f.Disposed += (s, e) => c.GetType().GetMethod("Close").Invoke(c, null);
			Application.DoEvents();
			return f;
		}

		public static object Wywolaj(object A_Obiekt, string A_strMetoda, params object[] A_Argumenty)
		{
			try
			{
				return A_Obiekt.GetType().GetMethod(A_strMetoda, Wszystkie).Invoke(A_Obiekt, A_Argumenty);
			}
			catch (TargetInvocationException ex)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
		}

		/// <summary>A handler with the (sender, EventArgs) form, as a click calls it.</summary>
		public static void Klik(object A_Obiekt, string A_strMetoda, object A_Sender = null)
		{
			Wywolaj(A_Obiekt, A_strMetoda, A_Sender, EventArgs.Empty);
			Application.DoEvents();
		}

		/// <summary>Clicks "Pobierz towary" and returns the listed rows' column A_strKolumna, as the grid shows them.</summary>
		public static List<string> Pobierz(frmMain A_Okno, string A_strKolumna = "w_Symbol")
		{
			Klik(A_Okno, "CmdPobierzTowaryClick");
			return Kolumna(A_Okno, A_strKolumna);
		}

		public static List<string> Kolumna(frmMain A_Okno, string A_strKolumna)
		{
			DataView dv = Pole(A_Okno, "myResultGrid").dataView;
			return dv.Cast<DataRowView>().Select(r => Convert.ToString(r[A_strKolumna])).ToList();
		}

		public static dynamic Pole(object A_Obiekt, string A_strNazwa)
		{
			return A_Obiekt.GetType().GetField(A_strNazwa, Wszystkie).GetValue(A_Obiekt);
		}

		public static void UstawPole(object A_Obiekt, string A_strNazwa, object A_Wartosc)
		{
			A_Obiekt.GetType().GetField(A_strNazwa, Wszystkie).SetValue(A_Obiekt, A_Wartosc);
		}

		/// <summary>
		/// Runs A_Dzialanie; each modal dialog it opens is answered, in turn, by the next responder that
		/// takes that form. Every responder must have been used.
		/// </summary>
		public static void ZDialogami(Action A_Dzialanie, params Func<Form, bool>[] A_Odpowiedzi)
		{
			Queue<Func<Form, bool>> kolejka = new Queue<Func<Form, bool>>(A_Odpowiedzi);
			HashSet<Form> obsluzone = new HashSet<Form>();
			EventHandler h = (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (kolejka.Count > 0 && f.Visible && f.Modal && !obsluzone.Contains(f) && kolejka.Peek()(f))
					{
						obsluzone.Add(f);
						kolejka.Dequeue();
					}
			};
			Application.Idle += h;
			try
			{
				A_Dzialanie();
			}
			finally
			{
				Application.Idle -= h;
			}
			Assert.Empty(kolejka);
		}

		/// <summary>Answers a message box; its caption and text go into A_Teksty.</summary>
		public static Func<Form, bool> Komunikat(DialogResult A_Wynik, List<string> A_Teksty = null)
		{
			return f =>
			{
				if (f.GetType().Name != "MessageBoxForm")
					return false;
				if (A_Teksty != null)
					A_Teksty.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", Wszystkie).GetValue(f));
				f.DialogResult = A_Wynik;
				return true;
			};
		}

		public static Func<Form, bool> Dialog<T>(Action<T> A_Wypelnij) where T : Form
		{
			return f =>
			{
				if (!(f is T))
					return false;
				A_Wypelnij((T)f);
				return true;
			};
		}
	}
}
