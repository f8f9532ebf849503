using System;
using System.Drawing;
using System.Windows.Forms;

namespace JK_Bibliotekax_4
{
    public static class Module_Komunikat
    {
        public enum _Tlo { BrakTla }
        public enum _Ikona { Error = MessageBoxIcon.Error }
        public enum _Button_Ikona { Brak, OK }

        // A message box with that title, text and icon; answers its DialogResult.
        public static DialogResult JK_Komunikat(_Tlo _Tlo_Komunikatu, _Ikona _Ikona_Komunikatu, string _Tytul, string _Tekst, string _Button1_Tekst, _Button_Ikona _Button1_Ikona, string _Button2_Tekst, _Button_Ikona _Button2_Ikona, bool _Modalny, int _Szerokosc, DialogResult _Domyslny, int _Czas)
        {
            return MessageBox.Show(_Tekst, _Tytul, _Button1_Ikona == _Button_Ikona.Brak ? MessageBoxButtons.OK : MessageBoxButtons.OKCancel, (MessageBoxIcon)_Ikona_Komunikatu);
        }
    }

    public class Form_Status : Form
    {
        public RichTextBox RTB_Opis = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };

        public Form_Status()
        {
            Text = "Status";
            Size = new Size(500, 300);
            Controls.Add(RTB_Opis);
        }
    }

    public static class Module_Form_Status
    {
        public static Form_Status _Form_Status;

        // Shows the status window and adds the line; a line that starts with "#C" is red, without the mark.
        public static void Form_Status_Dodaj_Opis(string _Opis)
        {
            if (_Form_Status == null || _Form_Status.IsDisposed) _Form_Status = new Form_Status();
            _Form_Status.Show();
            bool Czerwony = _Opis.StartsWith("#C");
            if (Czerwony) _Opis = _Opis.Substring(2);
            RichTextBox Opis = _Form_Status.RTB_Opis;
            int Poczatek = Opis.TextLength;
            Opis.AppendText(_Opis + Environment.NewLine);
            Opis.Select(Poczatek, _Opis.Length);
            Opis.SelectionColor = Czerwony ? Color.Red : Opis.ForeColor;
            Opis.Select(Opis.TextLength, 0);
            Opis.ScrollToCaret();
            _Form_Status.Refresh();
        }
    }

    // The "please wait" window shown while a file is read.
    public class JK_Progress : Form
    {
        public JK_Progress()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(250, 80);
            Text = "Proszę czekać...";
            Controls.Add(new Label { Text = "Wczytuję plik...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }

    public static class module_jk_progres
    {
        public static void JK_Progres_Pokaz_Center_Form(Form _Form, JK_Progress _Progres)
        {
            _Progres.Location = new Point(_Form.Left + (_Form.Width - _Progres.Width) / 2, _Form.Top + (_Form.Height - _Progres.Height) / 2);
            _Progres.Show();
            _Progres.Refresh();
        }

        public static void JK_Progres_Ukryj(JK_Progress _Progres)
        {
            _Progres.Hide();
        }
    }

    public static class JK_Funkcje_Graficzne
    {
        // Hover highlight: a button shows its FlatAppearance border while the mouse is over it.
        public static void JK_Dodaj_Handler_MouseEnter_Leave(Control _Form)
        {
            foreach (Control Kontrolka in _Form.Controls)
            {
                if (Kontrolka is Button Przycisk)
                {
                    Przycisk.MouseEnter += (sender, e) => Przycisk.FlatStyle = FlatStyle.Flat;
                    Przycisk.MouseLeave += (sender, e) => Przycisk.FlatStyle = FlatStyle.Standard;
                }

                JK_Dodaj_Handler_MouseEnter_Leave(Kontrolka);
            }
        }
    }
}
