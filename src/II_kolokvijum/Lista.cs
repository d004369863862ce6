/*
 * Provides a singly linked list in which every node is also a list handle, along with the
 * comparison and condition delegates its methods take. The head node always holds a value, so
 * there is no empty list, and filters that match nothing return null. Add rejects values already
 * present according to uporedi. The selection and sorting methods build new node chains over the
 * same stored values and leave the source list untouched.
 */
using System;
using System.Collections.Generic;

namespace II_kolokvijum
{
    public interface IUporediv<T>
    {
        bool uporedi(T value);
    }
    /// <summary>
    /// A sort condition returns true when its first argument should come before its second.
    /// </summary>
    public delegate bool UslovSortiranja<T1,T2> (T1 t1,T2 t2);
    public delegate bool UslovSelekcije<T>(T t);
    public class Lista<Type> where Type: IUporediv<Type>
    {
        /// <summary>
        /// Both links are public, so code that relinks nodes directly bypasses the duplicate check
        /// in Add.
        /// </summary>
        public Type vrednost;
        public Lista<Type> sledeci;
        
  
        public Lista(Type vrednost)
        {
            this.vrednost = vrednost;
        }

        public Type this[int index]
        {
            get
            {
                var l = this;
                // Walks one node per step, so a lookup costs O(index); past the end there is no
                // node and the result is the default value, null for athletes.
                for (int i = 0; i < index && l != null; i++)
                    l = l.sledeci;
                // A negative index skips the loop and returns the head value.
                return l == null ? default(Type) : l.vrednost;
            }
        }

        public void Add(Type vrednost)
        {
            // The duplicate scan and the walk to the tail each cost O(n), and a duplicate is
            // dropped silently.
            if (DaLiSadrzi(vrednost)) return;
            var l = this;
            while (l.sledeci != null)
                l = l.sledeci;
            l.sledeci = new Lista<Type>(vrednost);

        }
        /// <summary>
        /// This is lazy: nodes are read as the caller enumerates, starting at this node.
        /// </summary>
        public IEnumerable<Type> VratiEnumerator()
        {
            var l = this;
            while (l != null)
            {
                yield return l.vrednost;
                l = l.sledeci;
            }
        }
        public IEnumerable<Type> VratiEnumeratorPremaSelekciji(UslovSelekcije<Type> uslovSelekcije)
        {
            var l = this;
            while(l != null)
            {
                if(uslovSelekcije(l.vrednost))
                {
                    yield return l.vrednost;
                }
                l = l.sledeci;
            }
        }
        /// <summary>
        /// The first match becomes the head and each later match goes right after it, so matches A,
        /// B, C come out as A, C, B. Returns null when nothing matches.
        /// </summary>
        public Lista<Type> VratiListuPremaSelekciji(UslovSelekcije<Type> uslovSelekcije)
        {
            Lista<Type> nova = null;
            var l = this;
            do
            {
                if(uslovSelekcije(l.vrednost))
                {
                    Lista<Type> pom = new Lista<Type>(l.vrednost);
                    if(nova == null)
                        nova = pom;
                    else
                    {
                        pom.sledeci = nova.sledeci;
                        nova.sledeci = pom;
                    }
                }
                l = l.sledeci;
            }while(l!=null);
            return nova;
        }
        /// <summary>
        /// This is an insertion sort into copied nodes: a value goes before the first node for
        /// which the condition holds, or at the tail if none does. With (a, b) =&gt; a &gt; b and
        /// scores 35, 120, 60, the list grows as [35], then [120, 35], and then 60 lands before 35,
        /// giving [120, 60, 35]. A strict condition keeps equal values in input order.
        /// </summary>
        public Lista<Type> VratiSortiranuListu(UslovSortiranja<Type,Type> uslovSortiranja)
        {
            var l = this;
            var noval = new Lista<Type>(l.vrednost);
            while (l.sledeci != null)
            {
                l = l.sledeci;
                var p = new Lista<Type>(l.vrednost);
                var ppom = noval;
                if (uslovSortiranja(p.vrednost, noval.vrednost))
                {
                    p.sledeci = noval;
                    noval = p;
                }
                else
                {
                    while (ppom.sledeci != null)
                    {
                        if (uslovSortiranja(p.vrednost, ppom.sledeci.vrednost))
                        {
                            p.sledeci = ppom.sledeci;
                            ppom.sledeci = p;
                            break;
                        }
                        ppom = ppom.sledeci;
                    }
                    // After a break, ppom.sledeci is p, so only a full scan with no match reaches
                    // this append.
                    if (ppom.sledeci == null)
                    {
                        ppom.sledeci = p;
                    }
                }
            }
            return noval;
        }
        public bool DaLiSadrzi(Type t)
        {
            // The always-true filter makes this a full scan that stops at the first stored value
            // whose uporedi accepts t.
            foreach (var p in this.VratiEnumeratorPremaSelekciji((x) => true))
            {
                if (p.uporedi(t))
                        return true;
            }
            return false;
        }

        public override string ToString()
        {
            // Shows the head value only, not the rest of the list.
            return vrednost.ToString();
        }
    }
}
