using System;
using JK_Bibliotekax_4;
using Xunit;

namespace JK_Import_Intrastat_XLS.Tests
{
    public class Testy_Start : Pomoc
    {
        [Fact]
        public void Form1_Jak_Z_Main_Polaczony_Z_Firma_Rokiem_Miesiacem_I_Kolumnami_Z_Ustawien()
        {
            JK_Rejestry.Rejestr_Zapisz("Nazwa kolumny [Buyer Tax ID]", "NIP nabywcy");

            Form1 Okno = My.MyProject.Forms.Form1;
            Okno.Show();

            Assert.Equal(true, Okno.Tag);
            Assert.True(Okno.SS_Gorny.Visible && Okno.SS_Dolny.Visible);
            Assert.Equal("Demo;CDN_Demo", Okno.ComboBox_Bazy_Wielofirmowosc.Text);
            Assert.Equal(DateTime.Now.Year, (int)Okno.NumericUpDown1.Value);
            Assert.Equal(DateTime.Now.Month, (int)Okno.NumericUpDown2.Value);
            Assert.Equal("Sku / Item Code", Module_OPT.Kolumna_Sku);
            Assert.Equal("NIP nabywcy", Module_OPT.Kolumna_Buyer_Tax_ID);
            Assert.Equal("Export", Module_OPT.Qualification_Export);
        }
    }
}
