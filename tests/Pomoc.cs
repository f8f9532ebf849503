using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JK_Bibliotekax_4;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JK_Import_Intrastat_XLS.Tests
{
    // What the tests share: the settings of the stand-in database, and a user who answers modal windows.
    public abstract class Pomoc : IDisposable
    {
        public static readonly string Dane = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dane");
        public static readonly string Folder_Optimy = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Optima"));

        protected Pomoc()
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(JK_Rejestry.Klucz, false);
            JK_Rejestry.Rejestr_Zapisz("Serwer_Nazwa", "127.0.0.1");
            JK_Rejestry.Rejestr_Zapisz("Serwer_Baza_Akronim", "CDN_Demo");
            JK_Rejestry.Rejestr_Zapisz("Serwer_Uzytkownik", "postgres");
            JK_Rejestry.Rejestr_Zapisz("Nakladka_Operator", "ADMIN");
            JK_Rejestry.Rejestr_Zapisz("Sciezka_Optima", Folder_Optimy);
            Module_Form_Status._Form_Status?.Dispose();
        }

        public void Dispose()
        {
            foreach (Form1 Okno in Application.OpenForms.OfType<Form1>().ToList()) Okno.Dispose();
        }

        // Answers the modal windows that open next, one answer each, in turn.
        public static void Odpowiadaj(params Action<Form>[] Odpowiedzi)
        {
            var Kolejka = new Queue<Action<Form>>(Odpowiedzi);
            Form Ostatnie = null;
            var Zegar = new Timer { Interval = 200 };
            Zegar.Tick += (sender, e) =>
            {
                Form Okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (Okno == null || Okno == Ostatnie) return;
                Ostatnie = Okno;
                Kolejka.Dequeue()(Okno);
                if (Kolejka.Count == 0) Zegar.Dispose();
            };
            Zegar.Start();
        }

        // In Mono's file dialog: types the file's name and presses Open.
        public static Action<Form> Plik(string Nazwa)
        {
            return Okno =>
            {
                Okno.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = Path.Combine(Dane, Nazwa);
                Okno.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
        }

        // Reads a message box (title and text) and presses OK.
        public static Action<Form> Komunikat(List<string> Przeczytane)
        {
            return Okno =>
            {
                Przeczytane.Add(Okno.Text + ": " + Okno.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Okno));
                Okno.Controls.OfType<Button>().First().PerformClick();
            };
        }

        public static void Wczytaj(Button Przycisk, string Nazwa)
        {
            Odpowiadaj(Plik(Nazwa));
            Przycisk.PerformClick();
        }

        public static string Status()
        {
            return Module_Form_Status._Form_Status.RTB_Opis.Text;
        }

        public static bool Czy_Czerwony(string Fragment)
        {
            RichTextBox Opis = Module_Form_Status._Form_Status.RTB_Opis;
            Opis.Select(Opis.Text.IndexOf(Fragment), Fragment.Length);
            return Opis.SelectionColor.ToArgb() == System.Drawing.Color.Red.ToArgb();
        }
    }
}
