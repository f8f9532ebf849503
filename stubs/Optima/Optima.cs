// Stand-in for Comarch ERP Optima's COM API (CDNBase, CDNTwrb1), which can't be had here: only the members the
// program calls. It works on the company's PostgreSQL database (CDN_Demo.sql), found through Serwer.txt in
// Optima's folder. HASP, Optima's licence server, always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using Npgsql;
using CDNTwrb1;

namespace CDNBase
{
    public interface IAdoCollection
    {
        object this[object Index] { get; }
    }

    public class Application
    {
        private Login _Login;

        public string HASPServerCommandLine { get; set; }

        public string HASPErrorDesc
        {
            get { return "Brak licencji Comarch ERP Optima (serwer HASP odmówił)."; }
        }

        // Opens the company's database CDN_<Company> on the server that Serwer.txt of the current directory names.
        public object Login(string Operator, string Password, string Company, object KP, object KH, object KH_Plus, object ST, object FA, object MAG, object PK, object PK_Plus, object CRM, object ANL, object DET, object BIU, object SRW, object OBD, object KB, object KB_Plus, object HA_Plus, object CRM_Plus)
        {
            NpgsqlConnection Polaczenie = new NpgsqlConnection(File.ReadAllText("Serwer.txt").Trim() + ";Database=CDN_" + Company);
            Polaczenie.Open();
            _Login = new Login(Polaczenie);
            return _Login;
        }

        public void UnlockApp()
        {
            _Login?.Polaczenie.Close();
        }
    }

    public class ApplicationClass : Application { }

    public class Login
    {
        internal readonly NpgsqlConnection Polaczenie;

        internal Login(NpgsqlConnection _Polaczenie) { Polaczenie = _Polaczenie; }

        public object CreateSession() { return new Sesja(Polaczenie); }
    }

    public class Sesja
    {
        internal readonly NpgsqlConnection Polaczenie;
        internal readonly List<IntrastatNag> Nowe = new List<IntrastatNag>();

        internal Sesja(NpgsqlConnection _Polaczenie) { Polaczenie = _Polaczenie; }

        public object CreateObject(string ProgID)
        {
            switch (ProgID)
            {
                case "CDN.IntrastatNagColl": return new IntrastatNagColl(this);
                case "CDN.KodyCN": return new KodyCN(Polaczenie);
            }
            throw new ArgumentException("Nieznany obiekt Optimy: " + ProgID);
        }

        // Writes the new declarations with their elements and gives each declaration its ID.
        public void Save()
        {
            using (NpgsqlTransaction Transakcja = Polaczenie.BeginTransaction())
            {
                foreach (IntrastatNag Nag in Nowe)
                {
                    Nag.ID = (int)Polecenie("insert into cdn.IntrastatNag (ISN_Typ, ISN_Rodzaj, ISN_Automatyczna, ISN_Rok, ISN_Miesiac) values (@p0, @p1, @p2, @p3, @p4) returning ISN_ISNID", Nag.Typ, Nag.Rodzaj, Nag.Automatyczna, Nag.Rok, Nag.Miesiac).ExecuteScalar();
                    foreach (IntrastatElem Elem in Nag.Elementy)
                        Polecenie("insert into cdn.IntrastatElem (ISE_ISNID, ISE_Lp, ISE_KCNID, ISE_RodzajTransakcji, ISE_MasaNetto, ISE_IloscJMUzup, ISE_Kraj, ISE_WartoscNetto, ISE_NumerIdentKnt) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)", Nag.ID, Elem.Lp, Elem.Kod?.ID, Elem.RodzajTransakcji, Elem.MasaNetto, Elem.IloscJMUzup, Elem.Kraj, Elem.WartoscNetto, Elem.NumerIdentKnt).ExecuteNonQuery();
                }
                Transakcja.Commit();
            }
            Nowe.Clear();
        }

        private NpgsqlCommand Polecenie(string Sql, params object[] Wartosci)
        {
            NpgsqlCommand Polecenie = new NpgsqlCommand(Sql, Polaczenie);
            for (int i = 0; i < Wartosci.Length; i++)
                Polecenie.Parameters.AddWithValue("p" + i, Wartosci[i] ?? DBNull.Value);
            return Polecenie;
        }
    }
}

namespace CDNTwrb1
{
    public class IntrastatNagColl
    {
        private readonly CDNBase.Sesja Sesja;

        internal IntrastatNagColl(CDNBase.Sesja _Sesja) { Sesja = _Sesja; }

        public object AddNew()
        {
            IntrastatNag Nag = new IntrastatNag();
            Sesja.Nowe.Add(Nag);
            return Nag;
        }
    }

    public class IntrastatNag
    {
        public int ID { get; internal set; }
        public int Typ { get; set; }
        public int Rodzaj { get; set; }
        public int Automatyczna { get; set; }
        public int Rok { get; set; }
        public int Miesiac { get; set; }
        public IntrastatElementy Elementy { get; } = new IntrastatElementy();
    }

    // AddNew numbers each element's Lp in turn; Delete takes one out and leaves the others' Lp as they are.
    public class IntrastatElementy : List<IntrastatElem>
    {
        private int _Lp;

        public object AddNew()
        {
            IntrastatElem Elem = new IntrastatElem { Lp = ++_Lp };
            Add(Elem);
            return Elem;
        }

        public void Delete(object Element) { Remove((IntrastatElem)Element); }
    }

    public class IntrastatElem
    {
        public int Lp { get; internal set; }
        public KodCN Kod { get; set; }
        public string RodzajTransakcji { get; set; }
        public decimal MasaNetto { get; set; }
        public decimal IloscJMUzup { get; set; }
        public string Kraj { get; set; }
        public decimal WartoscNetto { get; set; }
        public string NumerIdentKnt { get; set; }
    }

    // The CN code dictionary: the indexer takes a filter (KCN_Kod = '...') and throws when no code fits it.
    public class KodyCN : CDNBase.IAdoCollection
    {
        private readonly NpgsqlConnection Polaczenie;

        internal KodyCN(NpgsqlConnection _Polaczenie) { Polaczenie = _Polaczenie; }

        public object this[object Index]
        {
            get
            {
                using (NpgsqlCommand Polecenie = new NpgsqlCommand("select KCN_KCNID, KCN_Kod from cdn.KodyCN where " + Index, Polaczenie))
                using (NpgsqlDataReader Czytnik = Polecenie.ExecuteReader())
                {
                    if (!Czytnik.Read()) throw new InvalidOperationException("Brak w słowniku kodów CN:" + Index);
                    return new KodCNClass { ID = Czytnik.GetInt32(0), Kod = Czytnik.GetString(1) };
                }
            }
        }
    }

    public class KodCN
    {
        public int ID { get; set; }
        public string Kod { get; set; }
    }

    public class KodCNClass : KodCN { }
}
