using System;
using System.Data;
using System.Globalization;
using System.Linq;
using JK_Bibliotekax_4;
using Xunit;

namespace JK_Import_Intrastat_XLS.Tests
{
    public class Testy_Import : Pomoc
    {
        private static Form1 Wczytane_Pliki()
        {
            Form1 Okno = My.MyProject.Forms.Form1;
            Okno.Show();
            Wczytaj(Okno.Button_Wczytaj, "Sprzedaz.xlsx");
            Wczytaj(Okno.Button1, "KodyCN.xlsx");
            return Okno;
        }

        private static DataRowCollection Deklaracje()
        {
            return Module_JK_Tabele.Tabela_Select("*", "cdn.intrastatnag", "", "isn_isnid desc", false).Rows;
        }

        [Fact]
        public void Dodaj_Intratat_Za_Logowaniem_Zapisuje_Deklaracje_Z_Pozycjami_Od_1()
        {
            Form1 Okno = Wczytane_Pliki();
            Okno.NumericUpDown1.Value = 2025;
            Okno.NumericUpDown2.Value = 3;
            Environment.CurrentDirectory = Folder_Optimy;
            Module_OPT.JK_OPT_Login = new CDNBase.ApplicationClass().Login("ADMIN", "", "Demo", false, false, false, false, false, true, false, false, false, false, false, false, false, false, true, false, false, false);

            Module_OPT1.Dodaj_Intratat(0);

            DataRow Nag = Deklaracje()[0];
            Assert.Equal(new object[] { 2025, 3, 2, 1, 2 }, new[] { Nag["isn_rok"], Nag["isn_miesiac"], Nag["isn_typ"], Nag["isn_rodzaj"], Nag["isn_automatyczna"] });
            var Pozycje = Module_JK_Tabele.Tabela_Select("ise_lp, kcn_kod, ise_kraj, ise_wartoscnetto, ise_numeridentknt", "cdn.intrastatelem join cdn.kodycn on kcn_kcnid = ise_kcnid", "ise_isnid = " + Nag["isn_isnid"], "ise_iseid", false)
                .Rows.Cast<DataRow>().Select(w => string.Join("|", w.ItemArray.Select(Wartosc => Convert.ToString(Wartosc, CultureInfo.InvariantCulture))));
            Assert.Equal(new[] { "1|61091000|DE|100.50|DE811", "2|62034231|FR|200.25|Natural Person", "3|64039900|NO|300.75|NO999", "4|64039900|IT|40.00|IT55", "5|62034231|ES|20.00|ES1" }, Pozycje);

            Assert.True(Czy_Czerwony("Błąd - w KodyCN brak Sku = 'SKU9'"));
            Assert.True(Czy_Czerwony("99999999"));
            Assert.DoesNotContain("PL/3", Status());
            Assert.DoesNotContain("PL/4", Status());
            Assert.Contains("Zapisano do Optimy.", Status());
        }

        [Fact]
        public void Zapisz_PLIK_Odmowa_HASP_Nic_Nie_Importuje()
        {
            Form1 Okno = Wczytane_Pliki();
            int Przed = Deklaracje().Count;

            Okno.Button_Zapisz.PerformClick();

            Assert.True(Czy_Czerwony("HASPError"));
            Assert.Equal(Przed, Deklaracje().Count);
            Assert.True(Okno.Button_Zapisz.Enabled);
        }
    }
}
