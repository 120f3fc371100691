// Plain stand-in for the ADODB COM library (not served by NuGet): the host hands the add-on an ADO
// connection, of which the add-on reads only ConnectionString.
namespace ADODB
{
	public interface _Connection
	{
		string ConnectionString { get; set; }
	}

	public interface Connection : _Connection
	{
	}

	public class ConnectionClass : Connection
	{
		public string ConnectionString { get; set; }
	}
}
