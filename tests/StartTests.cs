using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace KalkulacjeCen.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartPutsCompanyIntoCaptionThenRefusesUnlicensedTaxNumberAndCloses()
		{
			Baza.Przygotuj();
			ADODB.Connection con = new ADODB.ConnectionClass();
			con.ConnectionString = Baza.ConnectionString;
			List<string> teksty = new List<string>();
			string strTytul = null;
			// The caption is read inside the dialog handler, while the main form is still open,
			// and the handler then answers the dialog with OK and adds its text to teksty.
			Okno.ZDialogami(() => new Zestawienie().Uruchom(con, 1, "Tester"), f =>
			{
				strTytul = Application.OpenForms.OfType<frmMain>().Single().Text;
				return Okno.Komunikat(DialogResult.OK, teksty)(f);
			});
			Assert.EndsWith(" - Firma  Testowa", strTytul);
			Assert.Equal(new[] { "Niepoprawny numer NIP: Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP 111-222-33-44." }, teksty);
			// Once the refusal is acknowledged, no main form may remain open.
			Assert.Empty(Application.OpenForms.OfType<frmMain>());
		}
	}
}
