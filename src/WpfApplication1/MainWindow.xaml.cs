using System;
using System.Collections.Generic;
using II_kolokvijum;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stays null until the first CSV row is read, and both loaders append to this one shared
        /// list.
        /// </summary>
        Lista<Sportista> lista;
        public MainWindow()
        {
            InitializeComponent();
        }

        public void Osvezi(ListBox lb,IEnumerable<Sportista> lista)
        {
            lb.Items.Clear();
            foreach (var s in lista)
            {

                lb.Items.Add(s);
            }

        }

        
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            this.sportisti.Items.Clear();
            // Passing "greater than" as the ordering condition puts the highest usefulness score
            // first; with no file loaded, lista is null and the box stays empty.
            if (this.lista != null)
                this.Osvezi(this.sportisti, this.lista.VratiSortiranuListu((a,b)=>a.IndexKorisnosti>b.IndexKorisnosti).VratiEnumerator());


        }

        private void button5_Click(object sender, RoutedEventArgs e)
        {
            sportisti.Items.Clear();
            if (lista != null)
                this.Osvezi(this.sportisti, lista.VratiEnumeratorPremaSelekciji(x => x.PolSportiste == Pol.zenski));

        }

        private void button6_Click(object sender, RoutedEventArgs e)
        {
            sportisti.Items.Clear();
            // Each filter returns null when nothing matches, so an empty step, like no file loaded,
            // leaves the box empty. The cast in the comparer holds only because non-footballers
            // were filtered out first.
            var l = this.lista?.VratiListuPremaSelekciji(x => x is Fudbaler)?.VratiListuPremaSelekciji(x => x.PolSportiste == Pol.muski)?.
                VratiListuPremaSelekciji(Sportista.ManjeOdDvadeset)?.VratiSortiranuListu((x, y) => ((Fudbaler)x).BrojGolova > ((Fudbaler)y).BrojGolova);
            if (l != null)
                this.Osvezi(sportisti,l.VratiEnumerator());
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            var s = AppDomain.CurrentDomain.BaseDirectory;
            // The file is read from the program folder, and the reader is closed when the block ends.
            using (var reader = new StreamReader(s+"fudbaleri.csv"))
            {
                // Skips the header row.
                reader.ReadLine();
                while(!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    var dijelovi = line.Split(',');
                    var reg = dijelovi[0];
                    var ime = dijelovi[1];
                    var prezime = dijelovi[2];
                    string[] pom = dijelovi[3].Split('.');
                    // The date field is day.month.year, e.g. "05.03.2001" becomes 2001-03-05; any
                    // other shape throws.
                    var datumRodjenja = new DateTime(int.Parse(pom[2]), int.Parse(pom[1]), int.Parse(pom[0]));
                    var brojGolova = int.Parse(dijelovi[4]);
                    var brojAsistencija= int.Parse(dijelovi[5]);
                    Pol pol;
                    // Only an exact "m" means male; every other value, including a trailing space,
                    // becomes female.
                    if (dijelovi[6] == "m")
                        pol = Pol.muski;
                    else
                        pol = Pol.zenski;

                    var noviFudbaler = new Fudbaler(reg, ime, prezime, datumRodjenja, pol,brojGolova,brojAsistencija);
                    // The first athlete read becomes the head node, because Lista has no empty state.
                    if (lista == null)
                        lista = new Lista<Sportista>(noviFudbaler);
                    else
                        lista.Add(noviFudbaler);

                }
            }
            // The list holds both sports, so only footballers are shown in this box; a file with
            // only its header row leaves lista null when nothing was loaded before.
            if (this.lista != null)
                this.Osvezi(this.listBox2, this.lista.VratiEnumeratorPremaSelekciji(x=>x is Fudbaler));


        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            var s = AppDomain.CurrentDomain.BaseDirectory;
            using (var reader = new StreamReader(s+"kosarkasi.csv"))
            {
                reader.ReadLine();
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    var dijelovi = line.Split(',');
                    var reg = dijelovi[0];
                    var ime = dijelovi[1];
                    var prezime = dijelovi[2];
                    string[] pom = dijelovi[3].Split('.');
                    var datumRodjenja = new DateTime(int.Parse(pom[2]), int.Parse(pom[1]), int.Parse(pom[0]));
                    var brojPoena = int.Parse(dijelovi[4]);
                    var brojAsistencija = int.Parse(dijelovi[5]);
                    var brojSkokova = int.Parse(dijelovi[6]);
                    Pol pol;
                    // The sex field is the eighth column here but the seventh in the football file.
                    if (dijelovi[7] == "m")
                        pol = Pol.muski;
                    else
                        pol = Pol.zenski;

                    var noviKosarkas = new Kosarkas(reg, ime, prezime, datumRodjenja, pol,brojPoena,brojAsistencija,brojSkokova);
                    if (lista == null)
                        lista = new Lista<Sportista>(noviKosarkas);
                    else
                        lista.Add(noviKosarkas);

                }
            }
            if (this.lista != null)
                this.Osvezi(this.listBox1, this.lista.VratiEnumeratorPremaSelekciji(x=> x is Kosarkas));

        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            if (comboBox1.SelectedIndex == 0)
            {
                // The combo box order must match these branches: 0 sorts, 1 shows women, anything
                // else shows young footballers.
                button3_Click(null,null);
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                button5_Click(null, null);
            }
            else
                button6_Click(null, null);
        }

        private void button3_Click_1(object sender, RoutedEventArgs e)
        {
            // The index is zero-based from the head. An index past the end, a non-number or no
            // file loaded clears the label, and a negative index returns the head.
            Sportista sportista = lista != null && int.TryParse(textBox1.Text, out int index) ? lista[index] : null;
            label2.Content = sportista?.ToString();
        }
    }
}
