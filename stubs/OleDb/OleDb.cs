// Replacement for System.Data.OleDb, which Mono does not implement: the members the add-on calls, handed
// on to System.Data.Odbc and the PostgreSQL ODBC driver that holds the stand-in of the host's database.
// It reads the SQL Server style connection string and rewrites the T-SQL forms that the add-on's SQL uses.
// Compiled into the add-on's own assembly, where these types take the place of System.Data's (CS0436).
using System.Data;
using System.Data.Odbc;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	public class OleDbConnection : IDisposable
	{
		internal readonly OdbcConnection m_Odbc;
		private readonly bool m_bDzienMiesiacRok;

		/// <summary>
		/// Unlike System.Data.OleDb, which hands the whole string to the provider it names, only
		/// data source (split at a comma into Server and Port), initial catalog, user id, password
		/// and current language are taken. Provider and every other key are dropped.
		/// </summary>
		public OleDbConnection(string A_strConnectionString)
		{
			StringBuilder sb = new StringBuilder("Driver={PostgreSQL Unicode};");
			foreach (string strPara in A_strConnectionString.Split(';'))
			{
				int nPos = strPara.IndexOf('=');
				if (nPos < 0)
					continue;
				string strWartosc = strPara.Substring(nPos + 1).Trim();
				switch (strPara.Substring(0, nPos).Trim().ToLowerInvariant())
				{
					case "data source":
						string[] ar = strWartosc.Split(',');
						sb.Append("Server=" + ar[0].Trim() + ";");
						if (ar.Length > 1)
							sb.Append("Port=" + ar[1].Trim() + ";");
						break;
					case "initial catalog":
						sb.Append("Database=" + strWartosc + ";");
						break;
					case "user id":
						sb.Append("Uid=" + strWartosc + ";");
						break;
					case "password":
						sb.Append("Pwd=" + strWartosc + ";");
						break;
					case "current language":
						m_bDzienMiesiacRok = strWartosc.Equals("Polish", StringComparison.OrdinalIgnoreCase);
						break;
				}
			}
			m_Odbc = new OdbcConnection(sb.ToString());
		}

		public ConnectionState State
		{
			get { return m_Odbc.State; }
		}

		public void Open()
		{
			m_Odbc.Open();
			// The real OleDbConnection.Open runs nothing after opening. Here a Polish current
			// language also sets DateStyle to DMY, so PostgreSQL reads ambiguous date literals day
			// first.
			if (m_bDzienMiesiacRok)
				using (OdbcCommand cmd = new OdbcCommand("SET DateStyle TO 'ISO, DMY'", m_Odbc))
					cmd.ExecuteNonQuery();
		}

		public void Close()
		{
			m_Odbc.Close();
		}

		public void Dispose()
		{
			m_Odbc.Dispose();
		}
	}

	public class OleDbParameterCollection
	{
		private readonly OdbcParameterCollection m_Odbc;

		internal OleDbParameterCollection(OdbcParameterCollection A_Odbc)
		{
			m_Odbc = A_Odbc;
		}

		public OdbcParameter AddWithValue(string A_strNazwa, object A_Wartosc)
		{
			return m_Odbc.AddWithValue(A_strNazwa, A_Wartosc);
		}
	}

	public class OleDbCommand : IDisposable
	{
		private readonly OdbcCommand m_Odbc = new OdbcCommand();
		private OleDbConnection m_Connection;

		public OleDbCommand()
		{
			Parameters = new OleDbParameterCollection(m_Odbc.Parameters);
		}

		public OleDbCommand(string A_strSQL, OleDbConnection A_Connection) : this()
		{
			CommandText = A_strSQL;
			Connection = A_Connection;
		}

		public OleDbParameterCollection Parameters { get; private set; }

		public string CommandText { get; set; }

		public OleDbConnection Connection
		{
			get { return m_Connection; }
			set { m_Connection = value; m_Odbc.Connection = value == null ? null : value.m_Odbc; }
		}

		private OdbcCommand Przygotuj()
		{
			// The real command sends CommandText as written. Here it is rewritten on every
			// execution, and the rewritten text replaces the one sent before.
			m_Odbc.CommandText = NaPostgreSql(CommandText);
			return m_Odbc;
		}

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(Przygotuj().ExecuteReader());
		}

		public object ExecuteScalar()
		{
			return Przygotuj().ExecuteScalar();
		}

		public int ExecuteNonQuery()
		{
			return Przygotuj().ExecuteNonQuery();
		}

		public void Dispose()
		{
			m_Odbc.Dispose();
		}

		/// <summary>
		/// T-SQL forms of the add-on's SQL in PostgreSQL's words: ISNULL, GETDATE(), SELECT TOP n (the
		/// LIMIT closes the same parentheses) and INSERT without INTO.
		/// </summary>
		internal static string NaPostgreSql(string A_strSQL)
		{
			string s = Regex.Replace(A_strSQL, @"\bISNULL\s*\(", "COALESCE(", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "LOCALTIMESTAMP", RegexOptions.IgnoreCase);
			s = Regex.Replace(s, @"^\s*INSERT\s+(?!INTO\b)", "INSERT INTO ", RegexOptions.IgnoreCase);
			Match m;
			while ((m = Regex.Match(s, @"\bSELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase)).Success)
			{
				int nPoziom = 0, nKoniec = s.Length;
				for (int i = m.Index + m.Length; i < s.Length && nKoniec == s.Length; i++)
				{
					if (s[i] == '(')
						nPoziom++;
					else if (s[i] == ')' && nPoziom-- == 0)
						nKoniec = i;
				}
				s = s.Substring(0, m.Index) + "SELECT " + s.Substring(m.Index + m.Length, nKoniec - m.Index - m.Length)
					+ " LIMIT " + m.Groups[1].Value + s.Substring(nKoniec);
			}
			return s;
		}
	}

	public class OleDbDataReader
	{
		private readonly OdbcDataReader m_Odbc;

		internal OleDbDataReader(OdbcDataReader A_Odbc)
		{
			m_Odbc = A_Odbc;
		}

		public int FieldCount
		{
			get { return m_Odbc.FieldCount; }
		}

		public bool Read()
		{
			return m_Odbc.Read();
		}

		public object GetValue(int i)
		{
			return m_Odbc.GetValue(i);
		}

		public int GetValues(object[] values)
		{
			return m_Odbc.GetValues(values);
		}

		public string GetString(int i)
		{
			return m_Odbc.GetString(i);
		}

		public Type GetFieldType(int i)
		{
			return m_Odbc.GetFieldType(i);
		}

		public void Close()
		{
			m_Odbc.Close();
		}
	}
}
