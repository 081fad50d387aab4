/*
 * Marks a CategorieTiers as a CategorieClient; it adds no members of its own.
 */
using System;

namespace SOLRELIO.GalreVik.Core {
    [Serializable]
    public class CategorieClient : CategorieTiers {
    }
}
