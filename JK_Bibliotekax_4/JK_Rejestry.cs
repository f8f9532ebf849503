using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace JK_Bibliotekax_4
{
    public static class JK_Module1
    {
        // The program's own settings: {name, default} pairs.
        public static ArrayList DGV_Par_Dodatkowe = new ArrayList();
    }

    // The settings, in HKEY_CURRENT_USER\Software\JK_Bibliotekax_4\<program>.
    public static class JK_Rejestry
    {
        public static string Klucz = @"Software\JK_Bibliotekax_4\" + Application.ProductName;

        // The stored value (decrypted through JK_Kr where _Szyfrowanie); never stored: its default, else "".
        public static string Rejestr_Odczytaj(string _Nazwa, bool _Szyfrowanie = false)
        {
            using (RegistryKey Klucz_Rejestru = Registry.CurrentUser.OpenSubKey(Klucz))
            {
                object Wartosc = Klucz_Rejestru?.GetValue(_Nazwa);
                if (Wartosc != null) return _Szyfrowanie ? Module_JK_Funkcje.JK_Kr(Wartosc.ToString(), false) : Wartosc.ToString();
            }

            foreach (string[] Parametr in JK_Module1.DGV_Par_Dodatkowe)
            {
                if (Parametr[0] == _Nazwa) return Parametr[1];
            }

            return "";
        }

        public static void Rejestr_Zapisz(string _Nazwa, string _Wartosc, bool _Szyfrowanie = false)
        {
            using (RegistryKey Klucz_Rejestru = Registry.CurrentUser.CreateSubKey(Klucz))
                Klucz_Rejestru.SetValue(_Nazwa, _Szyfrowanie ? Module_JK_Funkcje.JK_Kr(_Wartosc, true) : _Wartosc);
        }

        public static bool Rejestr_Czy_jest(string _Nazwa)
        {
            using (RegistryKey Klucz_Rejestru = Registry.CurrentUser.OpenSubKey(Klucz))
                return Klucz_Rejestru?.GetValue(_Nazwa) != null;
        }

        public static string Rejestr_Odczytaj_Sciezka_Optima()
        {
            return Rejestr_Odczytaj("Sciezka_Optima");
        }
    }
}
