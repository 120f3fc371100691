namespace KalkulacjeCen
{
	/// <summary>
	/// Start of the add-on: the host creates it and calls Uruchom with its ADO connection, the
	/// current warehouse id and the user's name.
	/// </summary>
	public class Zestawienie
	{
		public void Uruchom(ADODB.Connection A_Con, int A_MagId, string A_Personel)
		{
			using (frmMain f = new frmMain(A_Con, A_MagId, A_Personel))
			{
				f.ShowDialog();
			}
		}
	}
}
