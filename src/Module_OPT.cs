using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CDNBase;
using System.Reflection;

namespace JK_Import_Intrastat_XLS
{
    [StandardModule()]
    public sealed class Module_OPT
    {
        public static CDNBase.Application JK_OPT_Application = new CDNBase.ApplicationClass();
        public static object JK_OPT_Sesja;
        public static object JK_OPT_Login;
        public static object JK_OPT_Nieokreslony = null;

        public static string Kolumna_Sku;
        public static string Kolumna_Shipping_Country;
        public static string Kolumna_Buyer_Tax_ID;
        public static string Kolumna_Invoice;
        public static string Kolumna_PLN_Taxable_Amount;
        public static string Kolumna_Shipping_Cost;
        public static string Qualification_Export;

        public static bool JK_CDN_LogowanieAutomatyczne(string _Moduly, System.Windows.Forms.ComboBox _ComboBox_Bazy_Wielofirmowosc)
        {
            bool JK_CDN_LogowanieAutomatyczne = false;
            JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("Rozpoczynam logowanie do Optimy...");

            try
            {
                string Operator = Conversions.ToString(JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj("Nakladka_Operator"));
                string Haslo = JK_Bibliotekax_4.Module_JK_Funkcje.JK_Kr(Conversions.ToString(JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj("Nakladka_Haslo")), false);
                string Firma;
                if (JK_Bibliotekax_4.Module_JK_Licencja._Licencja_WersjaNr > 1)
                {
                    if (!Information.IsNothing(_ComboBox_Bazy_Wielofirmowosc))
                    {
                        string[] JK_Array = _ComboBox_Bazy_Wielofirmowosc.Text.Split(';');
                        Firma = JK_Array[0];
                    }
                    else
                    {
                        Firma = Strings.Replace(Conversions.ToString(JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj("Serwer_Baza_Akronim")), "CDN_", "");
                    }
                }
                else
                {
                    Firma = Strings.Replace(Conversions.ToString(JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj("Serwer_Baza_Akronim")), "CDN_", "");
                }

                string PlikMFK;
                JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj_Sciezka_Optima();
                Environment.CurrentDirectory = JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj_Sciezka_Optima();
                My.MyProject.Computer.FileSystem.CurrentDirectory = JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj_Sciezka_Optima();

                JK_OPT_Application = new CDNBase.ApplicationClass();
                if (JK_Bibliotekax_4.JK_Rejestry.Rejestr_Czy_jest("Serwer_HASP"))
                {
                    PlikMFK = JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj("Serwer_HASP").ToString().Trim();
                    if (!string.Equals(PlikMFK, "", StringComparison.CurrentCulture))
                        JK_OPT_Application.HASPServerCommandLine = PlikMFK;
                }

                if (!(JK_Bibliotekax_4.JK_Rejestry.Rejestr_Czy_jest("Wymagane moduły Optimy <KB;KB+;HA;HA+;KP;KH;KH+>")))
                {
                    if (!string.Equals(_Moduly.Trim(), "", StringComparison.CurrentCulture))
                        JK_Bibliotekax_4.JK_Rejestry.Rejestr_Zapisz("Wymagane moduły Optimy <KB;KB+;HA;HA+;KP;KH;KH+>", _Moduly);
                    else
                    {
                        JK_Bibliotekax_4.JK_Rejestry.Rejestr_Zapisz("Wymagane moduły Optimy <KB;KB+;HA;HA+;KP;KH;KH+>", "");
                    }
                }

                try
                {
                    if (!string.Equals(Conversions.ToString(JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj("Wymagane moduły Optimy <KB;KB+;HA;HA+;KP;KH;KH+>")).Trim(), "", StringComparison.CurrentCulture))
                    {
                        string[] _JK_Array = Conversions.ToString(JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj("Wymagane moduły Optimy <KB;KB+;HA;HA+;KP;KH;KH+>")).Trim().ToUpper().Split(';');

                        bool KP_JK = false;
                        bool KH_JK = false;
                        bool ST_JK = false;
                        bool FA_JK = false;
                        bool MAG_JK = false;
                        bool PK_JK = false;
                        bool PK_PLUS_JK = false;
                        bool ANL_JK = false;
                        bool CRM_JK = false;
                        bool CRM_PLUS_JK = false;
                        bool KH_PLUS_JK = false;
                        bool DET_JK = false;
                        bool BIU_JK = false;
                        bool SRW_JK = false;
                        bool OBD_JK = false;
                        bool KB_JK = false;
                        bool KB_PLUS_JK = false;
                        bool HA_PLUS_JK = false;

                        foreach (string Modul in _JK_Array)
                        {
                            switch (Modul)
                            {
                                case "KP":
                                    {
                                        KP_JK = true;
                                        break;
                                    }

                                case "KH":
                                    {
                                        KH_JK = true;
                                        break;
                                    }

                                case "ST":
                                    {
                                        ST_JK = true;
                                        break;
                                    }

                                case "FA":
                                    {
                                        FA_JK = true;
                                        break;
                                    }

                                case "MAG":
                                case "HA":
                                    {
                                        MAG_JK = true;
                                        break;
                                    }

                                case "PK":
                                    {
                                        PK_JK = true;
                                        break;
                                    }

                                case "PK+":
                                    {
                                        PK_PLUS_JK = true;
                                        break;
                                    }

                                case "ANL":
                                    {
                                        ANL_JK = true;
                                        break;
                                    }

                                case "CRM":
                                    {
                                        CRM_JK = true;
                                        break;
                                    }

                                case "CRM+":
                                    {
                                        CRM_PLUS_JK = true;
                                        break;
                                    }

                                case "KH+":
                                    {
                                        KH_PLUS_JK = true;
                                        break;
                                    }

                                case "DET":
                                    {
                                        DET_JK = true;
                                        break;
                                    }

                                case "BIU":
                                    {
                                        BIU_JK = true;
                                        break;
                                    }

                                case "SRW":
                                    {
                                        SRW_JK = true;
                                        break;
                                    }

                                case "OBD":
                                    {
                                        OBD_JK = true;
                                        break;
                                    }

                                case "KB":
                                    {
                                        KB_JK = true;
                                        break;
                                    }

                                case "KB+":
                                    {
                                        KB_PLUS_JK = true;
                                        break;
                                    }

                                case "HA+":
                                    {
                                        HA_PLUS_JK = true;
                                        break;
                                    }
                            }
                        }

                        JK_OPT_Login = JK_OPT_Application.Login(Operator, Haslo, Firma, KP_JK, KH_JK, KH_PLUS_JK, ST_JK, FA_JK, MAG_JK, PK_JK, PK_PLUS_JK, CRM_JK, ANL_JK, DET_JK, BIU_JK, SRW_JK, OBD_JK, KB_JK, KB_PLUS_JK, HA_PLUS_JK, CRM_PLUS_JK);

                    }
                    else
                    {
                        JK_OPT_Login = JK_OPT_Application.Login(Operator, Haslo, Firma, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    };
                }
                catch (Exception ex)
                {
                    if (!Information.IsNothing(ex.InnerException))
                        JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd logowania do Optimy - problem z modułami - logowanie wg ustawień operatora! \r\n" + ex.Message + "\r\n" + ex.InnerException.Message);
                    else
                    {
                        JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd logowania do Optimy - problem z modułami - logowanie wg ustawień operatora! \r\n" + ex.Message);
                    }

                    JK_OPT_Login = JK_OPT_Application.Login(Operator, Haslo, Firma, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                }

                if (!string.Equals(JK_OPT_Application.HASPErrorDesc.Trim(), "", StringComparison.CurrentCulture))
                {
                    JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CHASPError (sprawdź w konfiguracji aplikacji ustawienia wymaganych modułów): " + JK_OPT_Application.HASPErrorDesc.Trim());
                }
                else
                {
                    JK_CDN_LogowanieAutomatyczne = true;
                    JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("Logowanie do Optimy poprawne.");
                }
            }
            catch (Exception ex)
            {
                JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd logowania do Optimy! \r\n" + ex.Message);
            }

            return JK_CDN_LogowanieAutomatyczne;
        }

        public static void Wylogowanie()
        {
            try
            {
                JK_OPT_Login = null;
                JK_OPT_Application.UnlockApp();
                JK_OPT_Application = null;
                JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("Wylogowano z Optimy.");
            }
            catch (Exception ex)
            {
            }
        }
    }
}
