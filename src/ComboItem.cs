namespace KalkulacjeCen
{
	/// <summary>
	/// Pozycja listy rozwijanej: pokazuje tekst, niesie identyfikator.
	/// </summary>
	public class ComboItem
	{
		private string m_strText;
		private int m_nValue;

		public ComboItem(string A_strText, int A_nValue)
		{
			m_strText = A_strText;
			m_nValue = A_nValue;
		}

		public int Value { get { return m_nValue; } }

		public override string ToString()
		{
			return m_strText;
		}
	}
}
