/*
 * Holds the price-calculation settings and moves them between memory and the database over one
 * shared OleDbConnection. The constructor turns off each of the ten price slots whose name in
 * tw_Parametr is empty. Read takes the warehouse flagged mag_Glowny = 1, then overrides settings
 * from the adr__Ewid row whose adr_Symbol matches ControlTools.SymbolZest, where address columns
 * hold plain numbers and bit masks. Write packs the fields back into the same columns, updating
 * matching rows or inserting one. Every method runs its commands at once, so the connection must
 * already be open.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace KalkulacjeCen
{
    #region Parametry

    public class Parameters
	{
		/// <summary>
		/// Shared by the constructor, Read and Write; the class stores it but never opens or closes
		/// it.
		/// </summary>
		private OleDbConnection m_myConnection;

		/// <summary>
		/// Zero until Read finds a main warehouse or a parsable adr_Skrytka value.
		/// </summary>
		private long m_MagId;
		private long m_GrupaId;
		private long m_CechaId;

		/// <summary>
		/// These three start false, unlike the other flags; Read resets them only when their packed
		/// column parses.
		/// </summary>
		private bool m_bUslugi;
		private bool m_bOpakowania;
		private bool m_bNieAktywne;
		
		private bool m_bWNazwa = true;
		private bool m_bWJm = true;
		private bool m_bWDataDostawy = true;

		/// <summary>
		/// All start true; the constructor clears each slot whose name is empty, and Read replaces
		/// all ten from the adr_Faks mask.
		/// </summary>
		private bool m_bOCena1 = true;
		private bool m_bOCena2 = true;
		private bool m_bOCena3 = true;
		private bool m_bOCena4 = true;
		private bool m_bOCena5 = true;
		private bool m_bOCena6 = true;
		private bool m_bOCena7 = true;
		private bool m_bOCena8 = true;
		private bool m_bOCena9 = true;
		private bool m_bOCena10 = true;

		private bool m_bTowary = true;
		private bool m_bKomplety = true;
		private bool m_bAktywne = true;
		private bool m_bCenyNetto = true;

		/// <summary>
		/// Starts at 1; Read rebuilds it from adr_NrLokalu and Write stores it unchanged.
		/// </summary>
		private int m_nZaokraglanieNormalne = 1;

		public long IdentyfikatorMagazynu { get { return m_MagId; } set { m_MagId = value; } }
		public long IdentyfikatorGrupyTowarowej { get { return m_GrupaId; } set { m_GrupaId = value; } }
		public long IdentyfikatorCechyTowarowej { get { return m_CechaId; } set { m_CechaId = value; } }

		public bool WidocznoscNazwy { get { return m_bWNazwa; } set { m_bWNazwa = value; } }
		public bool WidocznoscJm { get { return m_bWJm; } set { m_bWJm = value; } }
		public bool WidocznoscDatyDostawy { get { return m_bWDataDostawy; } set { m_bWDataDostawy = value; } }

		public bool ObslugaCeny1 { get { return m_bOCena1; } set { m_bOCena1 = value; } }
		public bool ObslugaCeny2 { get { return m_bOCena2; } set { m_bOCena2 = value; } }
		public bool ObslugaCeny3 { get { return m_bOCena3; } set { m_bOCena3 = value; } }
		public bool ObslugaCeny4 { get { return m_bOCena4; } set { m_bOCena4 = value; } }
		public bool ObslugaCeny5 { get { return m_bOCena5; } set { m_bOCena5 = value; } }
		public bool ObslugaCeny6 { get { return m_bOCena6; } set { m_bOCena6 = value; } }
		public bool ObslugaCeny7 { get { return m_bOCena7; } set { m_bOCena7 = value; } }
		public bool ObslugaCeny8 { get { return m_bOCena8; } set { m_bOCena8 = value; } }
		public bool ObslugaCeny9 { get { return m_bOCena9; } set { m_bOCena9 = value; } }
		public bool ObslugaCeny10 { get { return m_bOCena10; } set { m_bOCena10 = value; } }

		/// <summary>
		/// Returns the flag for price slot 1 to 10; any other index, including 0, yields false.
		/// </summary>
		public bool ObslugaCeny(int A_nIndex)
		{
			bool b = false;
			switch (A_nIndex) {
				case 1:
					b = m_bOCena1;
					break;
				case 2:
					b = m_bOCena2;
					break;
				case 3:
					b = m_bOCena3;
					break;
				case 4:
					b = m_bOCena4;
					break;
				case 5:
					b = m_bOCena5;
					break;
				case 6:
					b = m_bOCena6;
					break;
				case 7:
					b = m_bOCena7;
					break;
				case 8:
					b = m_bOCena8;
					break;
				case 9:
					b = m_bOCena9;
					break;
				case 10:
					b = m_bOCena10;
					break;
			}
			return b;
		}
		public bool Towary { get { return m_bTowary; } set { m_bTowary = value; } }
		public bool Uslugi { get { return m_bUslugi; } set { m_bUslugi = value; } }
		public bool Opakowania { get { return m_bOpakowania; } set { m_bOpakowania = value; } }
		public bool Komplety { get { return m_bKomplety; } set { m_bKomplety = value; } }
		/// <summary>
		/// Niezablokowane is backed by m_bAktywne and Zablokowane by m_bNieAktywne; Write packs
		/// them as weights 1 and 2.
		/// </summary>
		public bool Niezablokowane { get { return m_bAktywne; } set { m_bAktywne = value; } }
		public bool Zablokowane { get { return m_bNieAktywne; } set { m_bNieAktywne = value; } }
		public bool WgCenNetto { get { return m_bCenyNetto; } set { m_bCenyNetto = value; } }
		public int ZaokraglanieNormalne { get { return m_nZaokraglanieNormalne; } set { m_nZaokraglanieNormalne = value; } }

		/// <summary>
		/// Keeps the connection for later calls and queries tw_Parametr once, so the price-slot
		/// flags reflect which slot names are set before Read runs.
		/// </summary>
		public Parameters(OleDbConnection A_OleDbConnection)
		{
			OleDbCommand sqlQuery = new OleDbCommand();
			OleDbDataReader dr = null;
			object[] values = null;
			string strSelect = "";
			int i = 0;

			m_myConnection = A_OleDbConnection;
			sqlQuery.Connection = m_myConnection;

			strSelect = "SELECT twp_NazwaCeny1, twp_NazwaCeny2, twp_NazwaCeny3, twp_NazwaCeny4, twp_NazwaCeny5, twp_NazwaCeny6, twp_NazwaCeny7, twp_NazwaCeny8, twp_NazwaCeny9, twp_NazwaCeny10 FROM tw_Parametr";
			sqlQuery.CommandText = strSelect;
			dr = sqlQuery.ExecuteReader();
			values = new object[10];
			// Prefilling with empty strings makes every slot count as unnamed when tw_Parametr has
			// no row, because GetValues is then never called.
			for (i = 0; i < values.Length; i++) {
				values[i] = "";
			}
			// Only the first row is read; GetValues copies its ten columns in SELECT order, and a
			// NULL column arrives as DBNull, whose ToString is empty, so it also disables its
			// slot.
			if (dr.Read())
				dr.GetValues(values);
			dr.Close();

			if (values[0].ToString().Length == 0)
				m_bOCena1 = false;
			if (values[1].ToString().Length == 0)
				m_bOCena2 = false;
			if (values[2].ToString().Length == 0)
				m_bOCena3 = false;
			if (values[3].ToString().Length == 0)
				m_bOCena4 = false;
			if (values[4].ToString().Length == 0)
				m_bOCena5 = false;
			if (values[5].ToString().Length == 0)
				m_bOCena6 = false;
			if (values[6].ToString().Length == 0)
				m_bOCena7 = false;
			if (values[7].ToString().Length == 0)
				m_bOCena8 = false;
			if (values[8].ToString().Length == 0)
				m_bOCena9 = false;
			if (values[9].ToString().Length == 0)
				m_bOCena10 = false;
		}

		/// <summary>
		/// Loads the saved settings into the fields; it can run after the constructor and overwrite
		/// the price-slot flags set there.
		/// </summary>
		public void Read()
		{
			OleDbCommand sqlQuery = new OleDbCommand();
			OleDbDataReader dr = null;
			object[] values = null;
			object w = null;
			string strSelect = "";
			long lTempValue = 0;

			sqlQuery.Connection = m_myConnection;

			// domyślny magazyn identyfikator
			strSelect = "SELECT mag_Id, mag_Symbol, mag_Nazwa, mag_Glowny FROM sl_Magazyn";
			strSelect += " WHERE (mag_Glowny = 1)";
			sqlQuery.CommandText = strSelect;
			// ExecuteScalar gives the first column of the first row, mag_Id; with no main
			// warehouse it returns null and m_MagId keeps its value, while text that does not
			// parse makes TryParse write 0.
			w = sqlQuery.ExecuteScalar();
			if (w != null)
				if (!Convert.IsDBNull(w))
					long.TryParse(w.ToString(), out m_MagId);

			strSelect = "SELECT adr_Skrytka, adr_Powiat, adr_Gmina, adr_Poczta, adr_NIP, adr_Kod, adr_Telefon, adr_Faks, adr_NrLokalu FROM adr__Ewid";
			strSelect += " WHERE (adr_Symbol LIKE ?)";
			sqlQuery.CommandText = strSelect;
			// OleDb binds parameters by position, so this value fills the single ? whatever its
			// name.
			sqlQuery.Parameters.AddWithValue("@Symbol", ControlTools.SymbolZest);
			dr = sqlQuery.ExecuteReader();
			values = new object[9];

			// If no row matches, every field keeps its current value. Each column below is applied
			// only when it is non-NULL and parses as a number; values[n] follows the SELECT column
			// order.
			if (dr.Read()) {
				dr.GetValues(values);

				long nMagId;
				// A parsable row value replaces the main warehouse found above.
				if (!Convert.IsDBNull(values[0]) && long.TryParse(Convert.ToString(values[0]), out nMagId))
					m_MagId = nMagId;

				if (!Convert.IsDBNull(values[1])) {
					m_GrupaId = 0;
					long.TryParse(Convert.ToString(values[1]), out m_GrupaId);
				}

				if (!Convert.IsDBNull(values[2])) {
					m_CechaId = 0;
					long.TryParse(Convert.ToString(values[2]), out m_CechaId);
				}

				// adr_Poczta is a bit mask: 8 Komplety, 4 Opakowania, 2 Uslugi, 1 Towary. Example:
				// 10 sets Komplety (10-8=2) and Uslugi (2-2=0). Values above 15 set all four, and
				// a negative value clears them.
				if (!Convert.IsDBNull(values[3])) {
					if (long.TryParse(Convert.ToString(values[3]), out lTempValue)) {
						m_bKomplety = false;
						m_bOpakowania = false;
						m_bUslugi = false;
						m_bTowary = false;

						if (lTempValue >= 8) {
							m_bKomplety = true;
							lTempValue = lTempValue - 8;
						}
						if (lTempValue >= 4) {
							m_bOpakowania = true;
							lTempValue = lTempValue - 4;
						}
						if (lTempValue >= 2) {
							m_bUslugi = true;
							lTempValue = lTempValue - 2;
						}
						if (lTempValue >= 1) {
							m_bTowary = true;
							lTempValue = lTempValue - 1;
						}
					}
				}

				// adr_NIP: 2 sets Zablokowane, 1 sets Niezablokowane, and 3 sets both.
				if (!Convert.IsDBNull(values[4])) {
					if (long.TryParse(Convert.ToString(values[4]), out lTempValue)) {
						m_bNieAktywne = false;
						m_bAktywne = false;

						if (lTempValue >= 2) {
							m_bNieAktywne = true;
							lTempValue = lTempValue - 2;
						}
						if (lTempValue >= 1) {
							m_bAktywne = true;
							lTempValue = lTempValue - 1;
						}
					}
				}

				// adr_Kod: Write stores 1 for net prices and 2 otherwise; here 1 or 3 give true,
				// while 0 or 2 give false.
				if (!Convert.IsDBNull(values[5])) {
					if (long.TryParse(Convert.ToString(values[5]), out lTempValue)) {
						m_bCenyNetto = false;

						if (lTempValue >= 2) {
							m_bCenyNetto = false;
							lTempValue = lTempValue - 2;
						}
						if (lTempValue >= 1) {
							m_bCenyNetto = true;
							lTempValue = lTempValue - 1;
						}
					}
				}

				// adr_Telefon: 4 shows the delivery date, 2 the unit, 1 the name; e.g. 5 shows
				// date and name but hides the unit.
				if (!Convert.IsDBNull(values[6])) {
					if (long.TryParse(Convert.ToString(values[6]), out lTempValue)) {
						m_bWDataDostawy = false;
						m_bWJm = false;
						m_bWNazwa = false;

						if (lTempValue >= 4) {
							m_bWDataDostawy = true;
							lTempValue = lTempValue - 4;
						}
						if (lTempValue >= 2) {
							m_bWJm = true;
							lTempValue = lTempValue - 2;
						}
						if (lTempValue >= 1) {
							m_bWNazwa = true;
							lTempValue = lTempValue - 1;
						}
					}
				}
				// adr_Faks holds the price slots as bits 512 (slot 10) down to 1 (slot 1), so 5
				// enables slots 3 and 1 only; this replaces the flags the constructor derived from
				// empty slot names.
				if (!Convert.IsDBNull(values[7])) {
					if (long.TryParse(Convert.ToString(values[7]), out lTempValue)) {
						m_bOCena10 = false;
						m_bOCena9 = false;
						m_bOCena8 = false;
						m_bOCena7 = false;
						m_bOCena6 = false;
						m_bOCena5 = false;
						m_bOCena4 = false;
						m_bOCena3 = false;
						m_bOCena2 = false;
						m_bOCena1 = false;
						if (lTempValue >= 512) {
							m_bOCena10 = true;
							lTempValue = lTempValue - 512;
						}
						if (lTempValue >= 256) {
							m_bOCena9 = true;
							lTempValue = lTempValue - 256;
						}
						if (lTempValue >= 128) {
							m_bOCena8 = true;
							lTempValue = lTempValue - 128;
						}
						if (lTempValue >= 64) {
							m_bOCena7 = true;
							lTempValue = lTempValue - 64;
						}
						if (lTempValue >= 32) {
							m_bOCena6 = true;
							lTempValue = lTempValue - 32;
						}
						if (lTempValue >= 16) {
							m_bOCena5 = true;
							lTempValue = lTempValue - 16;
						}
						if (lTempValue >= 8) {
							m_bOCena4 = true;
							lTempValue = lTempValue - 8;
						}
						if (lTempValue >= 4) {
							m_bOCena3 = true;
							lTempValue = lTempValue - 4;
						}
						if (lTempValue >= 2) {
							m_bOCena2 = true;
							lTempValue = lTempValue - 2;
						}
						if (lTempValue >= 1) {
							m_bOCena1 = true;
							lTempValue = lTempValue - 1;
						}
					}
				}

				// adr_NrLokalu: weights 4 and 2 are summed, but weight 1 replaces the sum with 1,
				// so 6 gives 6 and any positive odd value gives 1.
				if (!Convert.IsDBNull(values[8])) {
					if (long.TryParse(Convert.ToString(values[8]), out lTempValue)) {
						m_nZaokraglanieNormalne = 0;
						if (lTempValue >= 4) {
							m_nZaokraglanieNormalne += 4;
							lTempValue = lTempValue - 4;
						}
						if (lTempValue >= 2) {
							m_nZaokraglanieNormalne += 2;
							lTempValue = lTempValue - 2;
						}
						if (lTempValue >= 1) {
							m_nZaokraglanieNormalne = 1;
							lTempValue = lTempValue - 1;
						}
					}
				}

			}
			dr.Close();
		}

		/// <summary>
		/// Saves the fields into the adr__Ewid row for ControlTools.SymbolZest, packing flags with
		/// the same weights Read decodes.
		/// </summary>
		public void Write()
		{
			OleDbCommand sqlQuery = new OleDbCommand();
			int adr_id = 0;
			// Example: only Towary and Komplety set gives 1 + 8 = 9.
			int nRodzaje = ((m_bTowary) ? 1 : 0) + ((m_bUslugi) ? 2 : 0) + ((m_bOpakowania) ? 4 : 0) + ((m_bKomplety) ? 8 : 0);
			int nBlokada = ((m_bAktywne) ? 1 : 0) + ((m_bNieAktywne) ? 2 : 0);
			// Exactly one term is non-zero, so this is 1 for net prices and 2 otherwise.
			int nCenyNetto = ((m_bCenyNetto) ? 1 : 0) + ((!m_bCenyNetto) ? 2 : 0);
			int nZaokraglanieNormalne = m_nZaokraglanieNormalne;
			long nWidocznosc = ((m_bWNazwa) ? 1 : 0) + ((m_bWJm) ? 2 : 0) + ((m_bWDataDostawy) ? 4 : 0);
			long lObslugaCen = ((m_bOCena1) ? 1 : 0) + ((m_bOCena2) ? 2 : 0) + ((m_bOCena3) ? 4 : 0) + ((m_bOCena4) ? 8 : 0) + ((m_bOCena5) ? 16 : 0) + ((m_bOCena6) ? 32 : 0) + ((m_bOCena7) ? 64 : 0) + ((m_bOCena8) ? 128 : 0) + ((m_bOCena9) ? 256 : 0) + ((m_bOCena10) ? 512 : 0);

			sqlQuery.Connection = m_myConnection;
			string strSelect = "SELECT MIN(adr_Id) AS w_Id FROM adr__Ewid";
			sqlQuery.CommandText = strSelect;
			// MIN returns NULL on an empty table, which leaves adr_id at 0.
			object z = sqlQuery.ExecuteScalar();
			if (!Convert.IsDBNull(z))
				int.TryParse(z.ToString(), out adr_id);
			// The new id is one below the smallest existing id and never above -1: a minimum of 5
			// gives -1, a minimum of -3 gives -4.
			if (adr_id > 0)
				adr_id = 0;
			adr_id = adr_id - 1;

			strSelect = "SELECT COUNT(*) FROM adr__Ewid";
			strSelect += " WHERE (adr_Symbol LIKE ?)";
			sqlQuery.CommandText = strSelect;
			// The parameter added here stays on the command and also fills the ? of the UPDATE or
			// INSERT run below.
			sqlQuery.Parameters.AddWithValue("@Symbol", ControlTools.SymbolZest);
			z = sqlQuery.ExecuteScalar();
			// With matching rows, every row the LIKE pattern matches is updated; otherwise one row
			// is inserted with the negative id as both adr_Id and adr_IdObiektu and adr_TypAdresu
			// 0.
			if (!Convert.IsDBNull(z) && Convert.ToInt64(z) > 0) {
				// Every value is a number written as quoted text into the address columns that
				// Read parses back.
				strSelect = "UPDATE adr__Ewid SET adr_Skrytka = '" + m_MagId.ToString() + "',";
				strSelect += " adr_Powiat = '" + m_GrupaId.ToString() + "',";
				strSelect += " adr_Gmina = '" + m_CechaId.ToString() + "',";
				strSelect += " adr_Poczta = '" + nRodzaje.ToString() + "',";
				strSelect += " adr_NIP = '" + nBlokada.ToString() + "',";
				strSelect += " adr_Kod = '" + nCenyNetto.ToString() + "',";
				strSelect += " adr_Telefon = '" + nWidocznosc.ToString() + "',";
				strSelect += " adr_NrLokalu = '" + nZaokraglanieNormalne.ToString() + "',";
				strSelect += " adr_Faks = '" + lObslugaCen.ToString() + "'";
				strSelect += " WHERE (adr_Symbol LIKE ?)";
			} else {
				strSelect = "INSERT adr__Ewid (adr_Id, adr_TypAdresu, adr_IdObiektu, adr_Skrytka, adr_Powiat, adr_Gmina, adr_Poczta, adr_NIP, adr_Kod, adr_Telefon, adr_NrLokalu, adr_Faks, adr_Symbol)";
				strSelect += " VALUES(" + adr_id.ToString() + ", 0, " + adr_id.ToString() + ", '" + m_MagId.ToString() + "', '" + m_GrupaId.ToString() + "',";
				strSelect += " '" + m_CechaId.ToString() + "', '" + nRodzaje.ToString() + "', '" + nBlokada.ToString() + "', '" + nCenyNetto.ToString() + "',";
				strSelect += " '" + nWidocznosc.ToString() + "', '" + nZaokraglanieNormalne.ToString() + "', '" + lObslugaCen.ToString() + "', ?)";
			}
			sqlQuery.CommandText = strSelect;
			sqlQuery.ExecuteNonQuery();
		}
	}
	#endregion
}
