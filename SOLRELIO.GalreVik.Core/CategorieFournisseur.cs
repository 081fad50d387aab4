/*
 * Marks a CategorieTiers as a CategorieFournisseur; it adds no members of its own.
 */
using System;

namespace SOLRELIO.GalreVik.Core {
    [Serializable]
    public class CategorieFournisseur : CategorieTiers {
    }
}
