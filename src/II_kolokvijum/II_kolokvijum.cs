/*
 * Models athletes for the linked list in Lista.cs: a base Sportista holds identity data, and two
 * subclasses add sport statistics and compute their own usefulness score. Identity rests on the
 * registration number alone, and the list's duplicate check relies on that. The score is a virtual
 * property read by ToString and by the sort conditions, so the base printout shows each subclass's
 * score.
 */
using System;

namespace II_kolokvijum
{
    public enum Pol
    {
        muski,
        zenski
    }
    /// <summary>
    /// Fields are set only by the constructor and exposed read-only, so an athlete's identity and
    /// birth date do not change after creation.
    /// </summary>
    public class Sportista: IUporediv<Sportista>
    {
        private string registracioniBroj;
        private string ime;
        private string prezime;
        private DateTime datumRodjenja;
        private Pol pol;

        /// <summary>
        /// It is static, takes one Sportista and returns bool, so it fits
        /// UslovSelekcije&lt;Sportista&gt; and can be passed as a filter directly. The comparison
        /// is strict, so someone born exactly 20 years before today returns false.
        /// </summary>
        public static bool ManjeOdDvadeset(Sportista s)
        {
            var danas = DateTime.Today;
            // The cutoff is today minus 20 years, so this returns true for anyone born after that
            // date, which means anyone younger than 20.
            var prijeDvadesetGodina = danas.AddYears(-20);
            if(s.datumRodjenja > prijeDvadesetGodina)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public string RegistracioniBroj { get { return registracioniBroj; } }
        public string Ime { get { return ime; } }
        public string Prezime { get { return prezime; } }
        public DateTime DatumRodjenja { get { return datumRodjenja; } }
        public Pol PolSportiste { get { return pol; } }
        /// <summary>
        /// A plain Sportista scores 0, and both subclasses override this.
        /// </summary>
        public virtual int IndexKorisnosti { get { return 0; } }
        public Sportista(string registracioniBroj, string ime, string prezime, DateTime datumRodjenja, Pol pol)
        {
            this.registracioniBroj = registracioniBroj;
            this.ime = ime;
            this.prezime = prezime;
            this.datumRodjenja = datumRodjenja;
            this.pol = pol;
        }
        /// <summary>
        /// Only the registration number is compared. A footballer and a basketball player with the
        /// same number therefore count as the same athlete, and Add keeps only the first. Two null
        /// numbers also compare equal.
        /// </summary>
        public bool uporedi(Sportista s)
        {
            if (registracioniBroj == s.registracioniBroj)
                return true;
            return false;
        }
        public override string ToString()
        {
            // IndexKorisnosti is virtual, so this line shows the subclass score. The date uses
            // DateTime's default formatting.
            return IndexKorisnosti + ", " + Ime + " " + Prezime + " " + DatumRodjenja;
        }
    }
    public class Kosarkas: Sportista 
    {
        private int brojAsistencija;
        private int brojPoena;
        private int brojSkokova;
        public int BrojSkokova { get { return brojSkokova; } set { brojSkokova = value; } }
        public int BrojPoena { get { return brojPoena; } set { brojPoena = value; } }
        public int Asistencije { get { return brojAsistencija; } set { brojAsistencija = value; } }

        public Kosarkas(string registracioniBroj, string ime, string prezime, DateTime datumRodjenja, Pol pol,int brojPoena,int brojAsistencija,int brojSkokova) :
            base(registracioniBroj, ime, prezime, datumRodjenja, pol)
        {
            this.brojPoena = brojPoena;
            this.brojAsistencija = brojAsistencija;
            this.brojSkokova = brojSkokova;
        }
        /// <summary>
        /// This is an unweighted sum: 20 points, 5 assists and 10 rebounds give 35. The stats have
        /// setters, so the score follows any change to them.
        /// </summary>
        public override int IndexKorisnosti { get {return brojPoena + brojAsistencija + brojSkokova; }}

        public override string ToString()
        {
            return base.ToString() + ", poeni = " + BrojPoena + ", asistencije= " + brojAsistencija + ", skokovi=" + brojSkokova;
        }
    }
    public class Fudbaler: Sportista
    {
        private int brojGolova;
        private int brojAsistencija;
        public int BrojAsistencija { get { return brojAsistencija; } set { brojAsistencija = value; } }
        public int BrojGolova { get { return brojGolova; } set { brojGolova = value; } }
       
        public Fudbaler(string registracioniBroj, string ime, string prezime, DateTime datumRodjenja, Pol pol, int brojGolova, int brojAsistencija) :
            base(registracioniBroj, ime, prezime, datumRodjenja, pol)
        {
            this.brojAsistencija = brojAsistencija;
            this.brojGolova = brojGolova;
        }

        /// <summary>
        /// Goals weigh 30 and assists weigh 20, so 2 goals and 3 assists give 60 + 60 = 120.
        /// </summary>
        public override int IndexKorisnosti { get { return brojGolova*30+brojAsistencija*20; } }
        public override string ToString()
        {
            return base.ToString() + ", golovi = " + BrojGolova +  ", asistencije= " + brojAsistencija;
        }
    }
}
