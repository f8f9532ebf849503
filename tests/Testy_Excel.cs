using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace JK_Import_Intrastat_XLS.Tests
{
    public class Testy_Excel : Pomoc
    {
        [Fact]
        public void Oba_Pliki_Wczytane_Wersja_Demo_Czyta_10_Wierszy()
        {
            Form1 Okno = My.MyProject.Forms.Form1;
            Okno.Show();

            Wczytaj(Okno.Button_Wczytaj, "Sprzedaz.xlsx");
            Assert.Equal("Rozpocznij import, liczba pozycji dokumentów: 10", Okno.Button_Zapisz.Text);
            Assert.Equal("PL/1", Module_OPT1._DataTable_Sprzedaz.Rows[0]["Invoice"]);
            Assert.False(Okno.Button_Zapisz.Enabled);

            Wczytaj(Okno.Button1, "KodyCN.xlsx");
            Assert.True(Okno.Button_Zapisz.Enabled);
            Assert.Equal("61091000", Module_OPT1._DataTable_KodyCN.Select("Sku = 'SKU1'")[0]["Export Codes"]);
        }

        [Fact]
        public void Plik_Bez_Arkusza_KodyCN_Daje_Komunikat_Bledu()
        {
            Form1 Okno = My.MyProject.Forms.Form1;
            Okno.Show();
            var Komunikaty = new List<string>();

            Odpowiadaj(Plik("Sprzedaz.xlsx"), Komunikat(Komunikaty));
            Okno.Button1.PerformClick();

            Assert.StartsWith("Błąd: ", Komunikaty.Single());
            Assert.Contains("KodyCN", Komunikaty.Single());
            Assert.Equal("Rozpocznij import", Okno.Button_Zapisz.Text);
            Assert.False(Okno.Button_Zapisz.Enabled);
        }
    }
}
