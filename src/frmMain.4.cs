using System;
using System.Windows.Forms;

namespace Pentomino2D
{
    /// <summary>
    /// Hauptformular
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Klassenvariablen
        // Array der eineLoesung-Objekte
        public EineLoesung[] Loesung;

        // Variablen, die die Position des Spielfeldes im Hauptformular speichern
        public int Button_X_max, Button_X_min, Button_Y_max, Button_Y_min;
        
        // Die Inzidenzmatrix
        public int[,] Matrix;
        /// <summary>
        /// Column list heads: index 0 is the root, 1 to 77 match matrix columns 0 to 76; the row
        /// field counts the ones in each column.
        /// </summary>
        public Node[] Header;
        public int AnzahlZeilen;
        /// <summary>
        /// Maps a button number minus one to a board cell; adding 13 gives its matrix column after
        /// the 13 piece columns.
        /// </summary>
        public int[] ButtonnummernReverse;
        public Stein[] SteinArray;
        #endregion
    }
}
