using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Npgsql;

namespace JK_Bibliotekax_4
{
    // No licence key exists: the program is the demo version (version 1), which reads at most 10 rows.
    public static class Module_JK_Licencja
    {
        public static bool _Czy_Wersja_Demo = true;
        public static int _Licencja_WersjaNr = 1;
    }

    public static class Module_JK_Funkcje
    {
        // Reversible encryption: true encrypts, false decrypts; "" stays "".
        public static string JK_Kr(string _Tekst, bool _Szyfruj, string _Klucz = "")
        {
            if (_Tekst == "") return "";
            using (Aes Szyfr = Aes.Create())
            using (SHA256 Skrot = SHA256.Create())
            {
                Szyfr.Key = Skrot.ComputeHash(Encoding.UTF8.GetBytes("JK_Bibliotekax_4" + _Klucz));
                Szyfr.IV = new byte[16];
                ICryptoTransform Przeksztalcenie = _Szyfruj ? Szyfr.CreateEncryptor() : Szyfr.CreateDecryptor();
                byte[] Dane = _Szyfruj ? Encoding.UTF8.GetBytes(_Tekst) : Convert.FromBase64String(_Tekst);
                byte[] Wynik = Przeksztalcenie.TransformFinalBlock(Dane, 0, Dane.Length);
                return _Szyfruj ? Convert.ToBase64String(Wynik) : Encoding.UTF8.GetString(Wynik);
            }
        }

        // Frees what a read of a file left behind.
        public static void oo()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }

    // The company's database (Optima's SQL Server; PostgreSQL stands in for it).
    public static class Module_JK_Tabele
    {
        public static bool _Wspolpraca_Z_Optima;
        public static bool _Sprawdzac_Wersje;
        public static NpgsqlConnection _Connection;

        // Opens the connection from the settings: form.Tag = true; on failure says why and, where _Pokaz_Opcje,
        // lets the user correct the settings and tries again; when the user gives up, form.Tag = false.
        public static void Ustal_Connection(Form _Form, bool _Pokaz_Opcje)
        {
            while (true)
            {
                try
                {
                    _Connection?.Dispose();
                    _Connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder
                    {
                        Host = JK_Rejestry.Rejestr_Odczytaj("Serwer_Nazwa"),
                        Database = JK_Rejestry.Rejestr_Odczytaj("Serwer_Baza_Akronim"),
                        Username = JK_Rejestry.Rejestr_Odczytaj("Serwer_Uzytkownik"),
                        Password = JK_Rejestry.Rejestr_Odczytaj("Serwer_Haslo", true)
                    }.ConnectionString);
                    _Connection.Open();
                    _Form.Tag = true;
                    return;
                }
                catch (Exception ex)
                {
                    Module_Komunikat.JK_Komunikat(Module_Komunikat._Tlo.BrakTla, Module_Komunikat._Ikona.Error, "Błąd połączenia z bazą danych", ex.Message, "", Module_Komunikat._Button_Ikona.Brak, "", Module_Komunikat._Button_Ikona.OK, true, -1, DialogResult.OK, -1);
                    if (!_Pokaz_Opcje || Form_Opcje.Pokaz_Dialog() != DialogResult.OK)
                    {
                        _Form.Tag = false;
                        return;
                    }
                }
            }
        }

        public static DataTable Tabela_Select(string _Kolumny, string _Tabela, string _Warunek, string _Sortowanie, bool _Distinct)
        {
            string Sql = "select " + (_Distinct ? "distinct " : "") + _Kolumny + " from " + _Tabela;
            if (_Warunek != "") Sql += " where " + _Warunek;
            if (_Sortowanie != "") Sql += " order by " + _Sortowanie;
            DataTable Tabela = new DataTable();
            using (NpgsqlDataAdapter Adapter = new NpgsqlDataAdapter(Sql, _Connection))
                Adapter.Fill(Tabela);
            return Tabela;
        }

        public static void Tabela_WykonajPolecenie(string _Polecenie)
        {
            using (NpgsqlCommand Polecenie = new NpgsqlCommand(_Polecenie, _Connection))
                Polecenie.ExecuteNonQuery();
        }
    }

    public static class JK_Module_Optima
    {
        // Fills ComboBox_Bazy_Wielofirmowosc with "company;database": every CDN_ database on the server with a
        // multi-company licence, else the configured one; the configured one is selected.
        public static void JK_OPT_Wielofirmowosc(Form _Form)
        {
            ComboBox Bazy = (ComboBox)_Form.Controls.Find("ComboBox_Bazy_Wielofirmowosc", true)[0];
            string Baza = JK_Rejestry.Rejestr_Odczytaj("Serwer_Baza_Akronim");
            Bazy.Items.Clear();
            if (Module_JK_Licencja._Licencja_WersjaNr > 1)
            {
                foreach (DataRow Wiersz in Module_JK_Tabele.Tabela_Select("datname", "pg_database", @"datname like 'CDN\_%'", "datname", false).Rows)
                    Bazy.Items.Add(Pozycja(Wiersz[0].ToString()));
            }
            else
            {
                Bazy.Items.Add(Pozycja(Baza));
            }

            Bazy.SelectedIndex = Bazy.Items.IndexOf(Pozycja(Baza));
        }

        private static string Pozycja(string _Baza)
        {
            return _Baza.Replace("CDN_", "") + ";" + _Baza;
        }
    }
}
