using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CDNBase;
using System.Data;
using System.Collections;

namespace JK_Import_Intrastat_XLS
{
    [StandardModule()]
    internal sealed class Module_OPT1
    {
        public static object Podmioty;

        public static bool GenerujDokumenty_BLAD = false;
        public static JK_Bibliotekax_4.JK_Progress JK_Progres = new JK_Bibliotekax_4.JK_Progress();
        public static DataTable _DataTable_Sprzedaz = new DataTable();

        public static DataTable _DataTable_KodyCN = new DataTable();

        public static bool _load = true;
        public static string _Nip_Nieokreslony = "";

        public static System.Collections.ArrayList tbl_Faktury = new ArrayList();
        public static int liczba_faktur = 0;

        public static bool demo = true;

        public static void Zapisz_PLIK()
        {
            Module_OPT.Wylogowanie();
            Module_OPT.JK_OPT_Application = new ApplicationClass();
            if (Module_OPT.JK_CDN_LogowanieAutomatyczne("KB;HA", My.MyProject.Forms.Form1.ComboBox_Bazy_Wielofirmowosc))
            {
                GenerujDokumenty_BLAD = false;
                try
                {
                    Dodaj_Intratat(0);
                }
                finally
                {
                    Module_OPT.Wylogowanie();
                }
                if (!GenerujDokumenty_BLAD)
                    My.MyProject.Forms.Form1.Button_Zapisz.Enabled = false;
            }
        }

        public static void Dodaj_Intratat(int licznik)
        {
            if (_DataTable_Sprzedaz.Rows.Count > 0)
            {
                int Liczba_Pozycji = _DataTable_Sprzedaz.Rows.Count;
                JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Interaction.IIf(JK_Bibliotekax_4.Module_JK_Licencja._Czy_Wersja_Demo, "#C", ""), "Liczba pozycji dokumentów do przeniesienia: "), Liczba_Pozycji), Interaction.IIf(JK_Bibliotekax_4.Module_JK_Licencja._Czy_Wersja_Demo, " - wersja DEMO przenosi max 10 dokumentów.", ""))));

                DataRow[] Rowsr = _DataTable_Sprzedaz.Select();
                My.MyProject.Forms.Form1.TSL_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                My.MyProject.Forms.Form1.TSL_Status.Font = new System.Drawing.Font(My.MyProject.Forms.Form1.TSL_Status.Font.SystemFontName, 8F, System.Drawing.FontStyle.Regular);

                {
                    Module_OPT.JK_OPT_Sesja = NewLateBinding.LateGet(Module_OPT.JK_OPT_Login, null, "CreateSession", new object[] { }, null, null, null);

                    CDNTwrb1.IntrastatNag IntrastatNag = (CDNTwrb1.IntrastatNag)NewLateBinding.LateGet(NewLateBinding.LateGet(Module_OPT.JK_OPT_Sesja, null, "CreateObject", new object[] { "CDN.IntrastatNagColl" }, null, null, null), null, "AddNew", new object[] { }, null, null, null);
                    IntrastatNag.Automatyczna = 2;

                    IntrastatNag.Typ = 2;
                    IntrastatNag.Rodzaj = 1;
                    IntrastatNag.Rok = Convert.ToInt32(My.MyProject.Forms.Form1.NumericUpDown1.Value);
                    IntrastatNag.Miesiac = Convert.ToInt32(My.MyProject.Forms.Form1.NumericUpDown2.Value);

                    CDNTwrb1.KodyCN KodyCN = (CDNTwrb1.KodyCN)NewLateBinding.LateGet(Module_OPT.JK_OPT_Sesja, null, "CreateObject", new object[] { "CDN.KodyCN" }, null, null, null);

                    CDNTwrb1.KodCN KodCN;
                    KodCN = new CDNTwrb1.KodCNClass();

                    string Kraje_Nie_UE = Conversions.ToString(JK_Bibliotekax_4.JK_Rejestry.Rejestr_Odczytaj("Kraje nie w UE")).Trim().ToUpper();

                    foreach (DataRow JK_DataRow in Rowsr)
                    {
                        licznik += 1;

                        try
                        {
                            if (((Strings.InStr(Kraje_Nie_UE, Operators.ConcatenateObject(JK_DataRow["Shipping country"], "").ToString().Trim().ToUpper(), CompareMethod.Binary) == 0) & !string.Equals(Operators.ConcatenateObject(JK_DataRow["Qualification"], "").ToString().Trim().ToUpper(), Module_OPT.Qualification_Export.ToUpper(), StringComparison.CurrentCulture)) | (string.Equals(Operators.ConcatenateObject(JK_DataRow["Qualification"], "").ToString().Trim().ToUpper(), "PL", StringComparison.CurrentCulture) & !string.Equals(Strings.Mid(Operators.ConcatenateObject(JK_DataRow[Module_OPT.Kolumna_Invoice], "").ToString().Trim().ToUpper(), 1, 3), "PL/", StringComparison.CurrentCulture)))
                            {
                                JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("(" + licznik + " z " + Liczba_Pozycji + " ) Generuję zapis dla: " + Operators.ConcatenateObject(JK_DataRow["Invoice"], "").ToString().Trim());
                                My.MyProject.Forms.Form1.TSL_Status.Text = "(" + licznik + " z " + Liczba_Pozycji + " ) Generuję zapis dla: \r\n" + Operators.ConcatenateObject(JK_DataRow["Invoice"], "").ToString().Trim();
                                My.MyProject.Application.DoEvents();

                                CDNTwrb1.IntrastatElem IntrastatElem = (CDNTwrb1.IntrastatElem)IntrastatNag.Elementy.AddNew();

                                try
                                {
                                    DataRow[] JK_DataRow1 = _DataTable_KodyCN.Select(" Sku = '" + Operators.ConcatenateObject(JK_DataRow[Module_OPT.Kolumna_Sku], "").ToString().Trim().Replace("'", "''") + "' ");

                                    if (JK_DataRow1.Length > 0)
                                    {
                                        KodCN = (CDNTwrb1.KodCN)((CDNBase.IAdoCollection)KodyCN)[" KCN_Kod = '" + Operators.ConcatenateObject(JK_DataRow1[0]["Export Codes"], "").ToString().Replace("'", "''") + "' "];
                                        IntrastatElem.Kod = KodCN;

                                        IntrastatElem.RodzajTransakcji = "11";
                                        IntrastatElem.MasaNetto = 1;

                                        IntrastatElem.IloscJMUzup = 1;

                                        IntrastatElem.Kraj = Operators.ConcatenateObject(JK_DataRow[Module_OPT.Kolumna_Shipping_Country], "").ToString().Trim();
                                        IntrastatElem.WartoscNetto = Convert.ToDecimal(Conversions.ToDouble(Operators.ConcatenateObject(JK_DataRow[Module_OPT.Kolumna_PLN_Taxable_Amount], "").ToString().Trim().Replace(".", ",")));

                                        if (!string.Equals(Operators.ConcatenateObject(JK_DataRow[Module_OPT.Kolumna_Buyer_Tax_ID], "").ToString().Trim(), "", StringComparison.CurrentCulture))
                                            IntrastatElem.NumerIdentKnt = Operators.ConcatenateObject(JK_DataRow[Module_OPT.Kolumna_Buyer_Tax_ID], "").ToString().Trim();
                                        else
                                        {
                                            IntrastatElem.NumerIdentKnt = "Natural Person";
                                        }
                                    }
                                    else
                                    {
                                        JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd - w KodyCN brak Sku = '" + Operators.ConcatenateObject(JK_DataRow[Module_OPT.Kolumna_Sku], "").ToString().Trim() + "' ");
                                        IntrastatNag.Elementy.Delete(IntrastatElem);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    {
                                        IntrastatNag.Elementy.Delete(IntrastatElem);

                                        if (!Information.IsNothing(ex.InnerException))
                                            JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd generowania zapisu Intrastat! \r\n" + ex.Message + "\r\n" + ex.InnerException.Message);
                                        else
                                        {
                                            JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd generowania zapisu Intrastat! \r\n" + ex.Message);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (!Information.IsNothing(ex.InnerException))
                                JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd generowania zapisu Intrastat! \r\n" + ex.Message + "\r\n" + ex.InnerException.Message);
                            else
                            {
                                JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd generowania zapisu Intrastat! \r\n" + ex.Message);
                            }
                        }
                    }

                    try
                    {
                        JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("Zapisuję do Optimy...");
                        My.MyProject.Forms.Form1.TSL_Status.Text = "Zapisuję do Optimy...";
                        GenerujDokumenty_BLAD = true;
                        NewLateBinding.LateCall(Module_OPT.JK_OPT_Sesja, null, "Save", new object[] { }, null, null, null, true);
                        GenerujDokumenty_BLAD = false;

                        DataTable DataTable = JK_Bibliotekax_4.Module_JK_Tabele.Tabela_Select("ise_iseid", "cdn.intrastatElem", "ise_isnid = " + IntrastatNag.ID, "ise_iseid", false);
                        licznik = 0;
                        foreach (DataRow DataRow in DataTable.Rows)
                        {
                            licznik += 1;
                            JK_Bibliotekax_4.Module_JK_Tabele.Tabela_WykonajPolecenie("update cdn.intrastatelem set ise_lp = " + Conversions.ToString(licznik) + " where ise_iseid = " + Conversions.ToString(Operators.ConcatenateObject("", DataRow["ise_iseid"])));
                        }

                        JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("Zapisano do Optimy.");
                        My.MyProject.Forms.Form1.TSL_Status.Text = "Zapisano do Optimy.";
                    }
                    catch (Exception ex)
                    {
                        JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CBłąd generowania zapisu Intrastat! " + ex.Message);
                    }

                    if (JK_Bibliotekax_4.Module_JK_Licencja._Czy_Wersja_Demo)
                        JK_Bibliotekax_4.Module_Form_Status.Form_Status_Dodaj_Opis("#CWersja DEMO przenosi max 10 dokumentów.");

                    My.MyProject.Application.DoEvents();
                }
            }

            My.MyProject.Forms.Form1.TSL_Status.Visible = true;
            My.MyProject.Forms.Form1.TSL_Status.Text = "";
        }
    }
}
