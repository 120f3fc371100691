// Plain stand-in for the host's COM API (Sfera): login, and a delivery document shown on request.
// The host program itself is not rebuilt; showing a document writes which one it was to the console.
using System;

namespace InsERT
{
	public enum AutentykacjaEnum { gtaAutentykacjaWindows, gtaAutentykacjaMieszana }

	public enum ProduktEnum { gtaProduktSubiekt }

	public class Dodatki
	{
		public string Szyfruj(string A_strTekst)
		{
			return A_strTekst;
		}
	}

	public class GT
	{
		public AutentykacjaEnum Autentykacja { get; set; }
		public string Uzytkownik { get; set; }
		public string UzytkownikHaslo { get; set; }
		public string Serwer { get; set; }
		public string Baza { get; set; }
		public ProduktEnum Produkt { get; set; }

		public object Uruchom(int A_nTryb, int A_nOkno)
		{
			return new Subiekt();
		}
	}

	public class Subiekt
	{
		public Dokumenty Dokumenty { get; } = new Dokumenty();
	}

	public class Dokumenty
	{
		public object Wczytaj(object A_Id)
		{
			return new SuDokument(Convert.ToInt64(A_Id));
		}
	}

	public class SuDokument
	{
		private readonly long m_Id;

		public SuDokument(long A_Id)
		{
			m_Id = A_Id;
		}

		public void Wyswietl(bool A_bModalnie)
		{
			Console.WriteLine("Sfera: wyświetlenie dokumentu " + m_Id);
		}

		public void Zamknij()
		{
		}
	}
}
