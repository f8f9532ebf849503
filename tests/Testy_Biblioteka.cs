using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JK_Bibliotekax_4;
using Xunit;

namespace JK_Import_Intrastat_XLS.Tests
{
    public class Testy_Biblioteka : Pomoc
    {
        private static DataGridViewRow Wiersz(Form_Opcje Opcje, string Nazwa)
        {
            return Opcje.DGV_Opcje.Rows.Cast<DataGridViewRow>().Single(w => (string)w.Cells[0].Value == Nazwa);
        }

        [Fact]
        public void Ustawienia_Domyslne_Zapisane_I_Haslo_Przez_JK_Kr_Z_Panelu_Opcje()
        {
            Form1 Okno = My.MyProject.Forms.Form1;
            Okno.Show();
            Assert.Equal("KZ,NO", JK_Rejestry.Rejestr_Odczytaj("Kraje nie w UE"));
            Assert.False(JK_Rejestry.Rejestr_Czy_jest("Kraje nie w UE"));
            Assert.Equal("", JK_Rejestry.Rejestr_Odczytaj("Serwer_HASP"));

            Okno.TSB_Opcje.PerformClick();
            Assert.True(Okno._Form_Opcje.Visible);
            Assert.Equal("KZ,NO", Wiersz(Okno._Form_Opcje, "Kraje nie w UE").Cells[1].Value);
            Wiersz(Okno._Form_Opcje, "Kraje nie w UE").Cells[1].Value = "NO";
            Wiersz(Okno._Form_Opcje, "Nakladka_Haslo").Cells[1].Value = "tajne";
            Okno._Form_Opcje.Button_Zapisz.PerformClick();

            Assert.False(Okno._Form_Opcje.Visible);
            Assert.Equal("NO", JK_Rejestry.Rejestr_Odczytaj("Kraje nie w UE"));
            string Haslo = JK_Rejestry.Rejestr_Odczytaj("Nakladka_Haslo");
            Assert.NotEqual("tajne", Haslo);
            Assert.Equal("tajne", Module_JK_Funkcje.JK_Kr(Haslo, false));
        }

        [Fact]
        public void Ustal_Connection_Poprawione_Ustawienia_Lacza_A_Rezygnacja_Daje_Tag_False()
        {
            var Komunikaty = new List<string>();
            var Okno = new Form();
            JK_Rejestry.Rejestr_Zapisz("Serwer_Baza_Akronim", "CDN_Brak");
            Odpowiadaj(Komunikat(Komunikaty), Dialog =>
            {
                Form_Opcje Opcje = Dialog.Controls.OfType<Form_Opcje>().Single();
                Wiersz(Opcje, "Serwer_Baza_Akronim").Cells[1].Value = "CDN_Demo";
                Opcje.Button_Zapisz.PerformClick();
            });
            Module_JK_Tabele.Ustal_Connection(Okno, true);
            Assert.Equal(true, Okno.Tag);
            Assert.Contains("CDN_Brak", Komunikaty.Single());

            JK_Rejestry.Rejestr_Zapisz("Serwer_Baza_Akronim", "CDN_Brak");
            Odpowiadaj(Komunikat(Komunikaty), Dialog => Dialog.Controls.OfType<Form_Opcje>().Single().Button_Zamknij.PerformClick());
            Module_JK_Tabele.Ustal_Connection(Okno, true);
            Assert.Equal(false, Okno.Tag);

            Okno.Tag = null;
            Odpowiadaj(Komunikat(Komunikaty));
            Module_JK_Tabele.Ustal_Connection(Okno, false);
            Assert.Equal(false, Okno.Tag);
            Assert.Equal(3, Komunikaty.Count);
        }

        [Fact]
        public void JK_OPT_Wielofirmowosc_Skonfigurowana_Firma_Albo_Wszystkie_Z_Serwera()
        {
            Form1 Okno = My.MyProject.Forms.Form1;
            Okno.Show();
            if (Module_JK_Tabele.Tabela_Select("datname", "pg_database", "datname = 'CDN_Druga'", "", false).Rows.Count == 0)
                Module_JK_Tabele.Tabela_WykonajPolecenie("create database \"CDN_Druga\"");

            JK_Module_Optima.JK_OPT_Wielofirmowosc(Okno);
            Assert.Equal(new[] { "Demo;CDN_Demo" }, Okno.ComboBox_Bazy_Wielofirmowosc.Items.Cast<string>());

            Module_JK_Licencja._Licencja_WersjaNr = 2;
            try
            {
                JK_Module_Optima.JK_OPT_Wielofirmowosc(Okno);
            }
            finally
            {
                Module_JK_Licencja._Licencja_WersjaNr = 1;
            }

            Assert.Equal(new[] { "Demo;CDN_Demo", "Druga;CDN_Druga" }, Okno.ComboBox_Bazy_Wielofirmowosc.Items.Cast<string>());
            Assert.Equal("Demo;CDN_Demo", Okno.ComboBox_Bazy_Wielofirmowosc.SelectedItem);
        }

        [Fact]
        public void Status_Linia_Z_Znacznikiem_C_Czerwona_Bez_Znacznika()
        {
            Module_Form_Status.Form_Status_Dodaj_Opis("Zwykła linia");
            Module_Form_Status.Form_Status_Dodaj_Opis("#CBłędna linia");

            Assert.True(Module_Form_Status._Form_Status.Visible);
            Assert.DoesNotContain("#C", Status());
            Assert.True(Czy_Czerwony("Błędna linia"));
            Assert.False(Czy_Czerwony("Zwykła linia"));
        }
    }
}
