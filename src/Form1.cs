using JK_Bibliotekax_4;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace JK_Import_Intrastat_XLS
{
	public partial class Form1 : Form_Pusta
    {
        private object WartosciParagonów;
		
		public string pom_TYP_PLIKU;

        public Form1()
        {
			Load += new EventHandler(Form1_Load);
			pom_TYP_PLIKU = "";
			InitializeComponent();

			JK_Module1.DGV_Par_Dodatkowe = new System.Collections.ArrayList();
			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Wymagane moduły Optimy <KB;KB+;HA;HA+;KP;KH;KH+>" , "KB;HA" } );

			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Nazwa kolumny [Sku / Item Code]" , "Sku / Item Code" } );
			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Nazwa kolumny [Shipping country]" , "Shipping country" } );
			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Nazwa kolumny [Buyer Tax ID]" , "BuyerTaxID" } );
			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Nazwa kolumny [invoice]" , "invoice" } );
			
			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Nazwa kolumny [PLN_taxable_amount]" , "PLN taxable amount" } );
			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Nazwa kolumny [Shipping cost (NO VAT)]" , "Shipping cost (NO VAT)" } );

			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Kraje nie w UE" , "KZ,NO" } );
			JK_Module1.DGV_Par_Dodatkowe.Add( new string[] { "Oznaczenie dla Qualification = Export" , "Export" } );

			JK_Funkcje_Graficzne.JK_Dodaj_Handler_MouseEnter_Leave(this);

			Module_JK_Tabele._Wspolpraca_Z_Optima = true;
            Module_JK_Tabele._Sprawdzac_Wersje = false;
            Module_JK_Tabele.Ustal_Connection(this, true);
            if (Operators.ConditionalCompareObjectEqual(Tag, false, false)) ProjectData.EndApp();
        }

        #region ZDARZENIA

        private void Form1_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            SS_Gorny.Visible = true;
            SS_Dolny.Visible = true;
            TSL_Status.TextAlign = ContentAlignment.MiddleLeft;
            TSL_Status.Font = new Font("Microsoft Sans Serif", 8f);
            Module_OPT1.demo = Module_JK_Licencja._Czy_Wersja_Demo;
            
            JK_Rejestry.Rejestr_Zapisz("Parametry2", Module_JK_Funkcje.JK_Kr(Module_JK_Funkcje.JK_Kr(DateAndTime.Now.ToString() + Conversions.ToString(12345), true, ""), true, ""), false);
            Module_OPT.Kolumna_Sku = Conversions.ToString(JK_Rejestry.Rejestr_Odczytaj("Nazwa kolumny [Sku / Item Code]", false));
            Module_OPT.Kolumna_Shipping_Country = Conversions.ToString(JK_Rejestry.Rejestr_Odczytaj("Nazwa kolumny [Shipping country]", false));
            Module_OPT.Kolumna_Buyer_Tax_ID = Conversions.ToString(JK_Rejestry.Rejestr_Odczytaj("Nazwa kolumny [Buyer Tax ID]", false));
            Module_OPT.Kolumna_Invoice = Conversions.ToString(JK_Rejestry.Rejestr_Odczytaj("Nazwa kolumny [invoice]", false));
            Module_OPT.Kolumna_PLN_Taxable_Amount = Conversions.ToString(JK_Rejestry.Rejestr_Odczytaj("Nazwa kolumny [PLN_taxable_amount]", false));
            Module_OPT.Kolumna_Shipping_Cost = Conversions.ToString(JK_Rejestry.Rejestr_Odczytaj("Nazwa kolumny [Shipping cost (NO VAT)]", false));
            Module_OPT.Qualification_Export = Conversions.ToString(JK_Rejestry.Rejestr_Odczytaj("Oznaczenie dla Qualification = Export", false));
            NumericUpDown1.Value = DateAndTime.Year(DateAndTime.Now);
            NumericUpDown2.Value = DateAndTime.Month(DateAndTime.Now);

			JK_Module_Optima.JK_OPT_Wielofirmowosc(this);
			My.MyProject.Application.DoEvents();
			Module_OPT1._load = false;
            TSL_Status.Visible = true;
            TSL_Status.Text = "";
        }

        #endregion

		#region PRZYCISKI

        private void Button_Wczytaj_Click(object sender, EventArgs e)
        {
			pom_TYP_PLIKU = "XLS";
			Wczytaj_PLIK_xls();
        }

		private void Button_Zapisz_Click(object sender, EventArgs e)
		{			
					Module_OPT1.Zapisz_PLIK();
		}


		#endregion

		#region POZOSTALE

		private void Wczytaj_PLIK_xls()
		{
			Button_Zapisz.Text = "Rozpocznij import";
			Module_OPT1._DataTable_Sprzedaz = new DataTable();
			Button_Zapisz.Enabled = false;

			OpenFileDialog1.Filter = "Excel 2007|*.xlsx|Excel 97-2003|*.xls";
			OpenFileDialog1.FileName = "*.xlsx";
            OpenFileDialog1.ShowDialog();
            Refresh();

            if (!(Operators.CompareString(OpenFileDialog1.FileName, "*.xls", false) == 0) & !(Operators.CompareString(OpenFileDialog1.FileName, "*.xlsx", false) == 0))
			{
				JK_Bibliotekax_4.module_jk_progres.JK_Progres_Pokaz_Center_Form(this, Module_OPT1.JK_Progres);
				OleDbConnection ExcelConnection = null;
				OleDbCommand Command = null;
				OleDbDataAdapter DataAdapter = null;
								
                try
                {
					Module_OPT1._DataTable_Sprzedaz = new DataTable();
					string constring = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + OpenFileDialog1.FileName + ";" + "Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=1\";";
                             
                    string query = Conversions.ToString(Operators.ConcatenateObject("SELECT ", Interaction.IIf(Module_OPT1.demo, " TOP  10 ", "")));
                    query = query + " * ";
					query = query + "    FROM [" + OpenFileDialog1.SafeFileName.ToUpper().Replace(".XLSX", "").Replace(".XLS", "")	+ "$]" ;

					ExcelConnection = new OleDbConnection(constring);
					ExcelConnection.Open();

					Command = new OleDbCommand(query, ExcelConnection);
					
					DataAdapter = new OleDbDataAdapter(Command);
					
					DataAdapter.Fill(Module_OPT1._DataTable_Sprzedaz);

					DataAdapter.Dispose();
					Command.Dispose();
					ExcelConnection.Close();
					ExcelConnection.Dispose();
					Module_JK_Funkcje.oo();

					Button_Zapisz.Text = "Rozpocznij import, liczba pozycji dokumentów: " + Conversions.ToString(Module_OPT1._DataTable_Sprzedaz.Rows.Count);
					Button_Zapisz.Refresh();
					My.MyProject.Application.DoEvents();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					DataAdapter?.Dispose();
					Command?.Dispose();
					ExcelConnection?.Dispose();
					JK_Bibliotekax_4.module_jk_progres.JK_Progres_Ukryj(Module_OPT1.JK_Progres);
					
					JK_Bibliotekax_4.Module_Komunikat.JK_Komunikat(Module_Komunikat._Tlo.BrakTla, Module_Komunikat._Ikona.Error, "Błąd", ex.Message, "", Module_Komunikat._Button_Ikona.Brak, "", JK_Bibliotekax_4.Module_Komunikat._Button_Ikona.OK, true, -1, DialogResult.OK, -1);
					
					Button_Zapisz.Text = "Rozpocznij import";
					ProjectData.ClearProjectError();
				}
				JK_Bibliotekax_4.module_jk_progres.JK_Progres_Ukryj(Module_OPT1.JK_Progres);
			}
		}

		#endregion

        private void Button1_Click(object sender, EventArgs e)
        {
			pom_TYP_PLIKU = "XLS";
			Wczytaj_PLIK_xls_CN();
		}

		private void Wczytaj_PLIK_xls_CN()
		{
			Button_Zapisz.Text = "Rozpocznij import";
			Module_OPT1._DataTable_KodyCN = new DataTable();
			Button_Zapisz.Enabled = false;

			OpenFileDialog1.Filter = "Excel 2007|*.xlsx|Excel 97-2003|*.xls";
			OpenFileDialog1.FileName = "*.xlsx";
			OpenFileDialog1.ShowDialog();
			Refresh();

			if (!(Operators.CompareString(OpenFileDialog1.FileName, "*.xls", false) == 0) & !(Operators.CompareString(OpenFileDialog1.FileName, "*.xlsx", false) == 0))
			{
				JK_Bibliotekax_4.module_jk_progres.JK_Progres_Pokaz_Center_Form(this, Module_OPT1.JK_Progres);
				OleDbConnection ExcelConnection = null;
				OleDbCommand Command = null;
				OleDbDataAdapter DataAdapter = null;

				try
				{
					Module_OPT1._DataTable_KodyCN = new DataTable();
					string constring = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + OpenFileDialog1.FileName + ";" + "Extended Properties=\"Excel 12.0;HDR=Yes;IMEX=1\";";

					string query = "SELECT ";
					query = query + " * ";
					query = query + "    FROM [KodyCN$]";

					ExcelConnection = new OleDbConnection(constring);
					ExcelConnection.Open();

					Command = new OleDbCommand(query, ExcelConnection);

					DataAdapter = new OleDbDataAdapter(Command);

					DataAdapter.Fill(Module_OPT1._DataTable_KodyCN);

					DataAdapter.Dispose();
					Command.Dispose();
					ExcelConnection.Close();
					ExcelConnection.Dispose();
					Module_JK_Funkcje.oo();

					Button_Zapisz.Enabled = true;	
					My.MyProject.Application.DoEvents();
					
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					DataAdapter?.Dispose();
					Command?.Dispose();
					ExcelConnection?.Dispose();
					JK_Bibliotekax_4.module_jk_progres.JK_Progres_Ukryj(Module_OPT1.JK_Progres);

					JK_Bibliotekax_4.Module_Komunikat.JK_Komunikat(Module_Komunikat._Tlo.BrakTla, Module_Komunikat._Ikona.Error, "Błąd", ex.Message, "", Module_Komunikat._Button_Ikona.Brak, "", JK_Bibliotekax_4.Module_Komunikat._Button_Ikona.OK, true, -1, DialogResult.OK, -1);

					Button_Zapisz.Text = "Rozpocznij import";
					ProjectData.ClearProjectError();
				}
				JK_Bibliotekax_4.module_jk_progres.JK_Progres_Ukryj(Module_OPT1.JK_Progres);
			}
		}
	}
}
