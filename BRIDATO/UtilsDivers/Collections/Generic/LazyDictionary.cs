using System;
using System.Collections.Generic;

namespace Bridato.UtilsDivers.Collections.Generic
{
    /// <summary>
    /// Dictionary whose value of a key is made by the factory the first time the key is read, then kept.
    /// </summary>
    public class LazyDictionary<TKey, TValue>
    {
        private readonly Func<TKey, TValue> fabrique;
        private readonly Dictionary<TKey, TValue> valeurs = new Dictionary<TKey, TValue>();

        public LazyDictionary(Func<TKey, TValue> fabrique)
        {
            this.fabrique = fabrique;
        }

        public TValue this[TKey cle]
        {
            get
            {
                if (!this.valeurs.TryGetValue(cle, out TValue valeur))
                    this.valeurs[cle] = valeur = this.fabrique(cle);
                return valeur;
            }
        }
    }
}
