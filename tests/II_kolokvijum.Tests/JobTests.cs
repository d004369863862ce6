/*
 * Exercises Lista<Sportista> and the athlete types through the calls the window's handlers make.
 * Ucitaj seeds each list the way loading does: the first athlete goes through the constructor and
 * the rest through Add. Tests then read results through the enumerators, selection, sorting and
 * the indexer, and compare registration numbers via Registracije.
 */
using System;
using System.Linq;
using II_kolokvijum;
using Xunit;

namespace II_kolokvijum.Tests
{
    /// <summary>
    /// Each test makes the calls that its handler in MainWindow.xaml.cs makes on the shared list.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Returns null when given no athletes, because the list can only be created from its first
        /// element.
        /// </summary>
        static Lista<Sportista> Ucitaj(params Sportista[] sportisti)
        {
            Lista<Sportista> lista = null;
            foreach (var s in sportisti)
            {
                if (lista == null)
                    lista = new Lista<Sportista>(s);
                else
                    lista.Add(s);
            }
            return lista;
        }

        static string[] Registracije(System.Collections.Generic.IEnumerable<Sportista> sportisti)
        {
            return sportisti.Select(s => s.RegistracioniBroj).ToArray();
        }

        /// <summary>
        /// A fixed birth date for tests where age does not matter; the ToString test builds its
        /// expected text from this same value.
        /// </summary>
        static readonly DateTime Rodjen = new DateTime(1999, 1, 17);

        [Fact]
        public void Load_AddsEachAthleteOnce_AndEachBoxShowsItsSport()
        {
            var lista = Ucitaj(
                new Kosarkas("K1", "Marko", "Petrovic", Rodjen, Pol.muski, 20, 5, 10),
                new Fudbaler("F1", "Stefan", "Nikolic", Rodjen, Pol.muski, 4, 3),
                new Fudbaler("K1", "Isti", "Broj", Rodjen, Pol.zenski, 1, 1),
                new Kosarkas("K2", "Jelena", "Jovanovic", Rodjen, Pol.zenski, 15, 8, 6));

            // The second K1 is a Fudbaler reusing a registration number; the expected order shows
            // Add drops it and keeps the first, so the basketball filter still sees K1.
            Assert.Equal(new[] { "K1", "F1", "K2" }, Registracije(lista.VratiEnumerator()));
            Assert.Equal(new[] { "K1", "K2" }, Registracije(lista.VratiEnumeratorPremaSelekciji(x => x is Kosarkas)));
            Assert.Equal(new[] { "F1" }, Registracije(lista.VratiEnumeratorPremaSelekciji(x => x is Fudbaler)));
        }

        [Fact]
        public void SortedByUsefulness_HighestFirstAcrossBothSports_TiesKeepTheirOrder()
        {
            var lista = Ucitaj(
                new Kosarkas("K1", "A", "A", Rodjen, Pol.muski, 20, 5, 5),
                new Fudbaler("F1", "B", "B", Rodjen, Pol.muski, 3, 2),
                new Fudbaler("F2", "C", "C", Rodjen, Pol.zenski, 1, 0),
                new Kosarkas("K2", "D", "D", Rodjen, Pol.zenski, 20, 5, 10));

            // The comparer returns true when a should come before b, so strict > sorts highest
            // first; equal values give false and are expected to keep insertion order.
            var sortirana = lista.VratiSortiranuListu((a, b) => a.IndexKorisnosti > b.IndexKorisnosti).VratiEnumerator().ToList();

            // K1 and F2 both score 30 and K1 was loaded first, so it precedes F2.
            Assert.Equal(new[] { "F1", "K2", "K1", "F2" }, Registracije(sortirana));
            Assert.Equal(new[] { 130, 35, 30, 30 }, sortirana.Select(s => s.IndexKorisnosti));
        }

        [Fact]
        public void Women_OnlyFemaleAthletes_InListOrder()
        {
            var lista = Ucitaj(
                new Kosarkas("K1", "Jelena", "Jovanovic", Rodjen, Pol.zenski, 15, 8, 6),
                new Fudbaler("F1", "Stefan", "Nikolic", Rodjen, Pol.muski, 4, 3),
                new Fudbaler("F2", "Ana", "Popovic", Rodjen, Pol.zenski, 5, 2));

            Assert.Equal(new[] { "K1", "F2" }, Registracije(lista.VratiEnumeratorPremaSelekciji(x => x.PolSportiste == Pol.zenski)));
        }

        [Fact]
        public void YoungFootballers_MalesUnderTwenty_MostGoalsFirst()
        {
            // Birth dates are counted back from today so the boundary is exact: F20 turns twenty
            // today and is excluded, while F19 turns twenty tomorrow and stays.
            var dvadeset = DateTime.Today.AddYears(-20);
            var lista = Ucitaj(
                new Fudbaler("F20", "Dvadeset", "Godina", dvadeset, Pol.muski, 9, 0),
                new Fudbaler("F19", "Devetnaest", "Godina", dvadeset.AddDays(1), Pol.muski, 2, 0),
                new Kosarkas("K17", "Mladi", "Kosarkas", DateTime.Today.AddYears(-17), Pol.muski, 30, 0, 0),
                new Fudbaler("Z17", "Mlada", "Fudbalerka", DateTime.Today.AddYears(-17), Pol.zenski, 7, 0),
                new Fudbaler("F17", "Sedamnaest", "Godina", DateTime.Today.AddYears(-17), Pol.muski, 5, 0),
                new Fudbaler("F18", "Osamnaest", "Godina", DateTime.Today.AddYears(-18), Pol.muski, 3, 0));

            // A selection that matches nothing yields null, so this chain relies on every stage
            // matching something. The cast in the comparer is valid because the first stage kept
            // only Fudbaler, and K17 and Z17 drop out at the type and sex filters.
            var l = lista.VratiListuPremaSelekciji(x => x is Fudbaler).VratiListuPremaSelekciji(x => x.PolSportiste == Pol.muski).
                VratiListuPremaSelekciji(Sportista.ManjeOdDvadeset).VratiSortiranuListu((x, y) => ((Fudbaler)x).BrojGolova > ((Fudbaler)y).BrojGolova);

            // Goals 5, 3 and 2 give F17, F18, F19.
            Assert.Equal(new[] { "F17", "F18", "F19" }, Registracije(l.VratiEnumerator()));
        }

        [Fact]
        public void YoungFootballers_ASelectionThatMatchesNothingIsNull()
        {
            var lista = Ucitaj(new Kosarkas("K1", "Marko", "Petrovic", Rodjen, Pol.muski, 20, 5, 10));

            // Callers get null here, not an empty list.
            Assert.Null(lista.VratiListuPremaSelekciji(x => x is Fudbaler));
        }

        [Fact]
        public void AthleteByPosition_CountsFromZero_AndTheLabelShowsToString()
        {
            var lista = Ucitaj(
                new Kosarkas("K1", "Marko", "Petrovic", Rodjen, Pol.muski, 20, 5, 10),
                new Fudbaler("F1", "Stefan", "Nikolic", Rodjen, Pol.muski, 3, 2));

            // Index 1 is the second athlete, the Fudbaler, and its text is expected to start with
            // its usefulness index 130.
            Assert.Equal("130, Stefan Nikolic " + Rodjen + ", golovi = 3, asistencije= 2", lista[1].ToString());
        }

        [Fact]
        public void AthleteByPosition_PastTheEndIsNull()
        {
            var lista = Ucitaj(
                new Kosarkas("K1", "Marko", "Petrovic", Rodjen, Pol.muski, 20, 5, 10),
                new Fudbaler("F1", "Stefan", "Nikolic", Rodjen, Pol.muski, 3, 2));

            // Indexing past the end returns null instead of throwing, both just past the last
            // element and further out.
            Assert.Null(lista[2]);
            Assert.Null(lista[3]);
        }
    }
}
