using System;

namespace KalkulacjeCen.Example
{
	/// <summary>
	/// Does the host's part: builds the ADO connection from the command line and starts the add-on.
	/// Arguments: connection string, warehouse id, user name.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			ADODB.Connection con = new ADODB.ConnectionClass();
			con.ConnectionString = args[0];
			new Zestawienie().Uruchom(con, int.Parse(args[1]), args[2]);
		}
	}
}
