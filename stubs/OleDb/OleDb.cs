// Stand-in for the Excel (ACE OLEDB) driver, which exists only on Windows: compiled into the program, its
// System.Data.OleDb types take the place of System.Data's. Reads one sheet through ExcelDataReader.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly string Plik;
        internal IExcelDataReader Czytnik;

        public OleDbConnection(string connectionString)
        {
            Plik = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }

        public void Open()
        {
            Czytnik = ExcelReaderFactory.CreateReader(new MemoryStream(File.ReadAllBytes(Plik)));
        }

        public void Close()
        {
            Czytnik?.Dispose();
            Czytnik = null;
        }

        public void Dispose() { Close(); }
    }

    public class OleDbCommand : IDisposable
    {
        internal readonly string Zapytanie;
        internal readonly OleDbConnection Polaczenie;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            Zapytanie = cmdText;
            Polaczenie = connection;
        }

        public void Dispose() { }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand Polecenie;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            Polecenie = selectCommand;
        }

        // SELECT [TOP n] * FROM [Sheet$]: the first row names the columns, the others fill the table as text.
        public int Fill(DataTable dataTable)
        {
            Match Zapytanie = Regex.Match(Polecenie.Zapytanie, @"^\s*SELECT\s+(?:TOP\s+(\d+)\s+)?\*\s+FROM\s+\[(.*)\$\]\s*$", RegexOptions.IgnoreCase);
            if (!Zapytanie.Success) throw new InvalidOperationException("Nieobsługiwane zapytanie: " + Polecenie.Zapytanie);
            int Limit = Zapytanie.Groups[1].Success ? int.Parse(Zapytanie.Groups[1].Value) : int.MaxValue;
            string Arkusz = Zapytanie.Groups[2].Value;
            IExcelDataReader Czytnik = Polecenie.Polaczenie.Czytnik;
            while (!string.Equals(Czytnik.Name, Arkusz, StringComparison.OrdinalIgnoreCase))
            {
                if (!Czytnik.NextResult()) throw new InvalidOperationException("Nie znaleziono arkusza '" + Arkusz + "' w pliku " + Polecenie.Polaczenie.Plik);
            }

            if (!Czytnik.Read()) return 0;
            for (int i = 0; i < Czytnik.FieldCount; i++)
            {
                string Nazwa = Convert.ToString(Czytnik.GetValue(i));
                dataTable.Columns.Add(Nazwa != "" ? Nazwa : "F" + (i + 1));
            }
            int Wiersze = 0;
            while (Wiersze < Limit && Czytnik.Read())
            {
                DataRow Wiersz = dataTable.NewRow();
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    object Wartosc = Czytnik.GetValue(i);
                    Wiersz[i] = Wartosc == null ? (object)DBNull.Value : Convert.ToString(Wartosc);
                }
                dataTable.Rows.Add(Wiersz);
                Wiersze++;
            }

            return Wiersze;
        }

        public void Dispose() { }
    }
}
