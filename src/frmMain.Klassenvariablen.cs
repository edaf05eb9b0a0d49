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
        public EineLoesung[] Loesung = new EineLoesung[100000];
        // Array der 9-Steine-Lösungen
        public EineLoesung9[] Loesung9 = new EineLoesung9[100000];

        // Das Spielfeld: Feld i ist Button i + 1, true = zur Figur gehörig
        public bool[] Spielfeld = new bool[Stein.Buttonanzahl];
        public int AnzahlGesetzterFelder;

        // Suche: Zeilen des aktuellen Lösungswegs, seine Tiefe i1, gefundene Lösungen und ihre Grenze
        public Node[] LoesungenNode;
        public int i1;
        public int AnzahlLoesungen;
        public int MaxLoesungen = int.MaxValue;
        // true, solange keine Suche läuft; Stopp bricht eine laufende Suche ab
        public bool LoesenIstFertig = true;
        public bool Stopp;
        // Nummer der angezeigten Lösung, 0-basiert
        public int k;

        // Die 220 Auswahlen von 9 aus 12 Steinen und der Rang jedes gewählten Steins
        public string[] bin;
        public int[] sortId;

        // Dialog zum Schachbrettmuster
        public frmSchachbrettmuster Schachbrettmuster = new frmSchachbrettmuster();

        // Umriss der Figur, von minimax gesetzt: Button_X_* Zeilen, Button_Y_* Spalten, 1-basiert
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
        public int[] Buttonnummern;
        public Stein[] SteinArray;
        #endregion
    }
}
