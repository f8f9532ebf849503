using System;
using System.Drawing;
using System.Windows.Forms;

namespace JK_Bibliotekax_4
{
    // The base form of the programs: status strips at the top (with "Opcje") and at the bottom, and the settings panel.
    public class Form_Pusta : Form
    {
        public StatusStrip SS_Gorny;
        public StatusStrip SS_Dolny;
        public ToolStripStatusLabel TSL_Status;
        public ToolStripButton TSB_Opcje;
        public Form_Opcje _Form_Opcje;

        public Form_Pusta()
        {
            TSB_Opcje = new ToolStripButton("Opcje");
            TSB_Opcje.Click += (sender, e) => _Form_Opcje.Pokaz();
            SS_Gorny = new StatusStrip { Dock = DockStyle.Top, SizingGrip = false, Visible = false };
            SS_Gorny.Items.Add(TSB_Opcje);
            TSL_Status = new ToolStripStatusLabel { Spring = true };
            SS_Dolny = new StatusStrip { Visible = false };
            SS_Dolny.Items.Add(TSL_Status);
            _Form_Opcje = new Form_Opcje { Visible = false };
            Controls.Add(_Form_Opcje);
            Controls.Add(SS_Gorny);
            Controls.Add(SS_Dolny);
        }
    }

    // The settings panel: the library's settings, then the program's own (JK_Module1.DGV_Par_Dodatkowe).
    public class Form_Opcje : UserControl
    {
        public DataGridView DGV_Opcje;
        public Button Button_Zapisz;
        public Button Button_Zamknij;

        private static readonly string[] Ustawienia_Serwera = { "Serwer_Nazwa", "Serwer_Baza_Akronim", "Serwer_Uzytkownik", "Serwer_Haslo" };
        private static readonly string[] Ustawienia_Optimy = { "Nakladka_Operator", "Nakladka_Haslo", "Sciezka_Optima", "Serwer_HASP" };

        public Form_Opcje()
        {
            Size = new Size(330, 250);
            BorderStyle = BorderStyle.FixedSingle;
            DGV_Opcje = new DataGridView { Location = new Point(5, 5), Size = new Size(318, 205), AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            DGV_Opcje.Columns.Add("Nazwa", "Nazwa");
            DGV_Opcje.Columns.Add("Wartosc", "Wartość");
            DGV_Opcje.Columns[0].ReadOnly = true;
            Button_Zapisz = new Button { Text = "Zapisz", Location = new Point(167, 215), Size = new Size(75, 27) };
            Button_Zapisz.Click += (sender, e) => { Zapisz(); Zamknij(DialogResult.OK); };
            Button_Zamknij = new Button { Text = "Zamknij", Location = new Point(248, 215), Size = new Size(75, 27) };
            Button_Zamknij.Click += (sender, e) => Zamknij(DialogResult.Cancel);
            Controls.AddRange(new Control[] { DGV_Opcje, Button_Zapisz, Button_Zamknij });
        }

        // Opens the settings panel in a dialog; OK when the settings were saved.
        public static DialogResult Pokaz_Dialog()
        {
            using (Form Okno = new Form { Text = "Opcje", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen })
            {
                Form_Opcje Opcje = new Form_Opcje();
                Okno.ClientSize = Opcje.Size;
                Okno.Controls.Add(Opcje);
                Opcje.Pokaz();
                return Okno.ShowDialog();
            }
        }

        public void Pokaz()
        {
            DGV_Opcje.Rows.Clear();
            foreach (string Nazwa in Nazwy())
                DGV_Opcje.Rows.Add(Nazwa, JK_Rejestry.Rejestr_Odczytaj(Nazwa, Czy_Haslo(Nazwa)));
            Visible = true;
            BringToFront();
        }

        private void Zapisz()
        {
            DGV_Opcje.EndEdit();
            foreach (DataGridViewRow Wiersz in DGV_Opcje.Rows)
            {
                string Nazwa = Wiersz.Cells[0].Value.ToString();
                JK_Rejestry.Rejestr_Zapisz(Nazwa, Convert.ToString(Wiersz.Cells[1].Value), Czy_Haslo(Nazwa));
            }
        }

        private void Zamknij(DialogResult _Wynik)
        {
            Form Okno = FindForm();
            if (Okno.Modal)
                Okno.DialogResult = _Wynik;
            else
                Visible = false;
        }

        private static string[] Nazwy()
        {
            var Lista = new System.Collections.Generic.List<string>(Ustawienia_Serwera);
            if (Module_JK_Tabele._Wspolpraca_Z_Optima) Lista.AddRange(Ustawienia_Optimy);
            foreach (string[] Parametr in JK_Module1.DGV_Par_Dodatkowe) Lista.Add(Parametr[0]);
            return Lista.ToArray();
        }

        // Passwords are stored through JK_Kr.
        private static bool Czy_Haslo(string _Nazwa)
        {
            return _Nazwa.EndsWith("_Haslo");
        }
    }
}
