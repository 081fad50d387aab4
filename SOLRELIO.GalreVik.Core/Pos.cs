/*
 * A serializable record whose ToString returns its NomAbrege, so lists and displays show that
 * value.
 */
using System;

namespace SOLRELIO.GalreVik.Core {
    [Serializable]
    public class Pos {
        public int Ide { get; set; }
        public string NomAbrege { get; set; }
        public string Denomination { get; set; }

        public override string ToString() {
            return this.NomAbrege;
        }
    }
}
