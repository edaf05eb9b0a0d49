/*
 * Solves the current figure as an exact-cover problem with dancing links and shows the results on
 * the form. loesung_DLX drives the run. For a 60-cell figure, matrixErzeugen maps figure cells to
 * compact indices and writes each allowed piece placement as a 72-column row. knotenErzeugen links
 * those rows into Node lists under Header, and solve searches them recursively, storing every
 * complete cover through LoesungSpeichern. The form fields Spielfeld, Matrix, AnzahlZeilen,
 * Buttonnummern, Header, LoesungenNode and i1 carry state between these steps, so they must run in
 * that order. y_symmetrisch reflects across the bounding box that minimax computes, so minimax has
 * to run before it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Pentomino2D
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Numbers the figure's cells densely in board order. Buttonnummern[j] gives the 0-based
        /// board index of the j-th set cell, and ButtonnummernReverse[i] gives the dense index of
        /// board cell i. Example: if only board cells 3, 4 and 9 are set, Buttonnummern starts 3,
        /// 4, 9 and ButtonnummernReverse[9] is 2. The matrix cell columns and LoesungSpeichern both
        /// rely on this pair to convert between the two numberings.
        /// </summary>
        public void ButtonnummernUmrechnen()
        {
            // Sized for exactly 60 cells, matching the 60 cell columns of Matrix. Unused slots
            // stay 0.
            Buttonnummern = new int[60];
            // Board cells outside the figure keep the value 0 here. That is indistinguishable from
            // dense index 0, so callers must only look up cells already known to be in the figure.
            ButtonnummernReverse = new int[Stein.Buttonanzahl];
            int j = 0;
            for (int i = 0; i < Stein.Zeilenanzahl * Stein.Spaltenanzahl; i++)
            {
                if (Spielfeld[i])
                {
                    // Set cells after the 60th are neither numbered nor mapped. This keeps the
                    // arrays in range when the figure has more cells.
                    if (j < 60)
                    {
                        Buttonnummern[j] = i;
                        ButtonnummernReverse[i] = j;
                        j++;
                    }
                }
            }
        }
        /// <summary>
        /// True only when all five 1-based button numbers of the piece lie on set cells of
        /// Spielfeld. The -1 converts each button number to the 0-based array index. Each ButtonW
        /// value must be between 1 and the array length, which IstImSpielfeld is checked for
        /// beforehand in matrixErzeugen.
        /// </summary>
        public bool SteinIstInFigur(Stein Stein)
        {
            return (Spielfeld[Stein.ButtonW1 - 1] && Spielfeld[Stein.ButtonW2 - 1] && Spielfeld[Stein.ButtonW3 - 1] && Spielfeld[Stein.ButtonW4 - 1] && Spielfeld[Stein.ButtonW5 - 1]);
        }

        /// <summary>
        /// Fills Matrix with one row per accepted placement: a 1 in column Id-1 for the piece kind,
        /// and a 1 in 12 + dense index for each of its five cells. AnzahlZeilen ends as the row
        /// count that knotenErzeugen reads. Each Stein in SteinArray is walked across every board
        /// position with move(). A placement is kept only if it lies on the board, lies inside the
        /// figure, and passes speedy.
        /// </summary>
        public void matrixErzeugen()
        {
            // Must run before rows are written, because each row's cell columns come from
            // ButtonnummernReverse.
            ButtonnummernUmrechnen();// diese Methode schreibt das aktuelle Spielfeld ins Schienenformat

            //Das hier sind die 63 Steine aus Pentomino
            Stein W_Kreuz = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0); //C
            // The orientation variables below are only candidates. The symmetry branches further
            // down pick which of them go into SteinArray and get walked over the board.
            Stein I = new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5); //I
            Stein I2 = new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1); //I
            Stein L = new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2); //L
            Stein L2 = new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1); //L
            Stein L3 = new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0); //L
            Stein L4 = new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3); //L
            Stein N = new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3); //N
            Stein N2 = new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1); //N
            Stein N3 = new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1); //N
            Stein N4 = new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1); //N
            Stein P = new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3); //P
            Stein P2 = new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1); //P
            Stein P3 = new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1); //P
            Stein P4 = new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3); //P 
            Stein T = new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3); //T 
            Stein T2 = new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1); //T 
            Stein T3 = new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1); //T 
            Stein T4 = new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3); //T 
            Stein U = new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3); //U 
            Stein U2 = new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1); //U 
            Stein U3 = new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1); //U 
            Stein U4 = new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1); //U 
            Stein V = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2); //V 
            Stein V2 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2); //V 
            Stein V3 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0); //V 
            Stein V4 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4); //V 
            Stein V5 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0); //V 
            Stein V6 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2); //V 
            Stein V7 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2); //V 
            Stein V8 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4); //V 
            Stein W = new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2); //W 
            Stein W2 = new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1); //W 
            Stein W3 = new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0); //W 
            Stein W4 = new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3); //W 
            Stein W5 = new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0); //W 
            Stein W6 = new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1); //W 
            Stein W7 = new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3); //W 
            Stein W8 = new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3); //W 
            Stein X = new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2); //X 
            Stein X2 = new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2); //X 
            Stein X3 = new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0); //X 
            Stein X4 = new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4); //X 
            Stein X5 = new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0); //X 
            Stein X6 = new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2); //X 
            Stein X7 = new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2); //X 
            Stein X8 = new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4); //X 
            Stein Y = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2); //Y 
            Stein Y2 = new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0); //Y 
            Stein Y3 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0); //Y 
            Stein Y4 = new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2); //Y 
            Stein Y5 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0); //Y 
            Stein Y6 = new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0); //Y 
            Stein Y7 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2); //Y 
            Stein Y8 = new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2); //Y 
            Stein Z = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2); //Z 
            Stein Z2 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0); //Z 
            Stein Z3 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0); //Z 
            Stein Z4 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2); //Z 
            Stein Z5 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0); //Z 
            Stein Z6 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0); //Z 
            Stein Z7 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2); //Z 
            Stein Z8 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2); //Z 

            // je nach Symmetrie des Spielfelds müssen nur die nicht spiegelsymmetrischen bzw. rotationssmmetrischen Steine berücksichtigt werden.
            // das bedeutet aber, dass sich die Steine, die gedreht oder gespiegelt werden müssen  auch je nach Symmetrie unterscheiden. Die Steinarrays werden unten zusammengebaut.

            AnzahlZeilen = 0;  // zeilenweise wird jeder mögliche Stein auf jeder möglichen Position eingetragen.
            // Capacity of 10000 rows by 72 columns: 12 piece-kind columns followed by 60
            // figure-cell columns. Allocating a new array also clears every row left over from an
            // earlier run.
            Matrix = new int[10000, 12 + 60];

            // All six flags are computed from the current Spielfeld before any branch runs.
            // y_symmetrisch relies on the bounds set by minimax.
            bool y_symmetrie = y_symmetrisch();        // aha, das Spielfeld hat y-symmetrie
            bool x_symmetrie = x_symmetrisch();        // x-symmetrie
            bool diagonal_loru_symmetrie = diagonal_loru_symmetrisch();
            bool diagonal_luro_symmetrie = diagonal_luro_symmetrisch();
            bool rotations90_symmetrie = rotations90_symmetrisch();
            bool rotations180_symmetrie = rotations180_symmetrisch();

            // Most symmetric case first. Comparing the six arrays, the entries named V to V8 are
            // the only ones that change between branches. Here only V itself is included, which
            // removes solutions that would be mirror or rotation copies of each other.
            if (y_symmetrie && x_symmetrie && diagonal_loru_symmetrie)   // Spiegelsymmetrie. ein halbes Spielfeld wird abgedeckt.
            {
                SteinArray = new Stein[] { W_Kreuz, I, I2, L, L2, L3, L4, N, N2, N3, N4, P, P2, P3, P4, T, T2, T3, T4, U, U2, U3, U4, V, W, W2, W3, W4, W5, W6, W7, W8, X, X2, X3, X4, X5, X6, X7, X8, Y, Y2, Y3, Y4, Y5, Y6, Y7, Y8, Z, Z2, Z3, Z4, Z5, Z6, Z7, Z8 };
            }
            else if (y_symmetrie && x_symmetrie || diagonal_loru_symmetrie && diagonal_luro_symmetrie)  // Spiegelsymmetrie. ein viertel Spielfeld wird abgedeckt.  + rotationssymmetrie , ein viertel Spielfeld wird abgedeckt.
            {
                // && binds tighter than ||, so this reads (y and x) or (both diagonals). This
                // branch includes two of the V entries.
                SteinArray = new Stein[] { W_Kreuz, I, I2, L, L2, L3, L4, N, N2, N3, N4, P, P2, P3, P4, T, T2, T3, T4, U, U2, U3, U4, V, V2, W, W2, W3, W4, W5, W6, W7, W8, X, X2, X3, X4, X5, X6, X7, X8, Y, Y2, Y3, Y4, Y5, Y6, Y7, Y8, Z, Z2, Z3, Z4, Z5, Z6, Z7, Z8 };
            }
            else if (rotations90_symmetrie)   // nur rotationssymmetrie , ein viertel Spielfeld wird abgedeckt.
            {
                // Reached only when neither mirror pair from the earlier branches holds but the
                // figure survives a 90-degree turn. This branch uses V and V5.
                SteinArray = new Stein[] { W_Kreuz, I, I2, L, L2, L3, L4, N, N2, N3, N4, P, P2, P3, P4, T, T2, T3, T4, U, U2, U3, U4, V, V5, W, W2, W3, W4, W5, W6, W7, W8, X, X2, X3, X4, X5, X6, X7, X8, Y, Y2, Y3, Y4, Y5, Y6, Y7, Y8, Z, Z2, Z3, Z4, Z5, Z6, Z7, Z8 };
            }
            else if (x_symmetrie | y_symmetrie | diagonal_loru_symmetrie | diagonal_luro_symmetrie)  // Spiegelsymmetrie. die Hälfte des Spielfelds wird überdeckt
            {
                // Uses non-short-circuit |, which is harmless here because all four flags were
                // already computed. Any single mirror axis selects four V entries.
                SteinArray = new Stein[] { W_Kreuz, I, I2, L, L2, L3, L4, N, N2, N3, N4, P, P2, P3, P4, T, T2, T3, T4, U, U2, U3, U4, V, V2, V3, V4, W, W2, W3, W4, W5, W6, W7, W8, X, X2, X3, X4, X5, X6, X7, X8, Y, Y2, Y3, Y4, Y5, Y6, Y7, Y8, Z, Z2, Z3, Z4, Z5, Z6, Z7, Z8 };
            }
            else if (rotations180_symmetrie)  // rotationssymmetrie 180 grad . die hälfte des Spielfelds wird abgedeckt.
            {
                // Half-turn symmetry without any mirror axis also selects four V entries, but a
                // different four than the mirror branch.
                SteinArray = new Stein[] { W_Kreuz, I, I2, L, L2, L3, L4, N, N2, N3, N4, P, P2, P3, P4, T, T2, T3, T4, U, U2, U3, U4, V, V2, V5, V6, W, W2, W3, W4, W5, W6, W7, W8, X, X2, X3, X4, X5, X6, X7, X8, Y, Y2, Y3, Y4, Y5, Y6, Y7, Y8, Z, Z2, Z3, Z4, Z5, Z6, Z7, Z8 };
            }
            else // kein Symmetrie . deshalb müssen alle möglichen Steine gedreht und gespiegelt werden, damit alle möglichen Lösungskombinationen berechnet werden.
            {
                // No symmetry found, so all 63 declared orientations are placed, including all
                // eight V entries.
                SteinArray = new Stein[] { W_Kreuz, I, I2, L, L2, L3, L4, N, N2, N3, N4, P, P2, P3, P4, T, T2, T3, T4, U, U2, U3, U4, V, V2, V3, V4, V5, V6, V7, V8, W, W2, W3, W4, W5, W6, W7, W8, X, X2, X3, X4, X5, X6, X7, X8, Y, Y2, Y3, Y4, Y5, Y6, Y7, Y8, Z, Z2, Z3, Z4, Z5, Z6, Z7, Z8 };
            }

            // Piece-major order, so rows of one orientation are contiguous in Matrix.
            // knotenErzeugen preserves this order inside each column.
            for (int j = 0; j < SteinArray.Length; j++)
            {
                // Runs once per board cell, from 1 to Spaltenanzahl*Zeilenanzahl. The piece is
                // tested at its current spot and then moved at the bottom, so move() must advance
                // it exactly one position per pass.
                for (int position = 1; position <= Stein.Spaltenanzahl * Stein.Zeilenanzahl; position++)
                {
                    // Checked first, so that SteinIstInFigur and speedy never index Spielfeld with
                    // a button number outside the board.
                    if (SteinArray[j].IstImSpielfeld())  // Sind auch alle 5 Buttons des Steinhologramms im Spielfeld?
                    {
                        if (SteinIstInFigur(SteinArray[j]))// sind die  5 Buttons des Steinhologramms auch in der Figur enthalten?
                        {
                            // speedy returns true when no free neighbor of the piece is left in a
                            // pocket too small to fill. Only then is the placement written as a
                            // row.
                            if (speedy(SteinArray[j]))// prüft die Nachbarn der 5 Buttons von SteinArray[j]: sind sie Teil des Spielfelds und würden sie isoliert?
                            {
                                // Piece-kind column: Id 1 maps to column 0, and Id 12 maps to
                                // column 11.
                                Matrix[AnzahlZeilen, SteinArray[j].Id - 1] = 1;  // 1-12   // ich gehe zeilenweise alle möglichen Kombinationen an eine zeile.
                                // Cell columns start at 12. Example: board button 10 is index 9;
                                // if ButtonnummernReverse[9] is 2, column 14 is set. Each row
                                // therefore gets exactly six ones when the five buttons are
                                // distinct.
                                Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[j].ButtonW1 - 1] + 12] = 1;
                                Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[j].ButtonW2 - 1] + 12] = 1;
                                Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[j].ButtonW3 - 1] + 12] = 1;
                                Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[j].ButtonW4 - 1] + 12] = 1;
                                Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[j].ButtonW5 - 1] + 12] = 1;
                                // Advanced only for accepted placements, so rows 0 to
                                // AnzahlZeilen-1 are exactly the filled ones.
                                AnzahlZeilen++;
                            }
                        }
                    }
                    // Runs whether or not the placement was accepted, so the next pass tests the
                    // next position.
                    SteinArray[j].move(); // jetzt wird der Stein weitergeschoben und gleich getestet.
                }
            }
        }

        /// <summary>
        /// Collects every figure cell that touches the piece in one of four directions but is not
        /// part of the piece, then asks istIsoliert about each one. Returns true when none of them
        /// would be cut off. Returns false as soon as one would be, which makes matrixErzeugen drop
        /// the placement. A cell touching the piece from two sides is collected, and tested, twice.
        /// </summary>
        public bool speedy(Stein Stein1)
        {
            //    Teste alle um den aktuellen Stein liegenden Buttons auf Isoliertheit .
            //    Jeder Button, der in 4 Richtungen des Quadranten Ist, wird getestet auf Isoliertheit . im allgemeinen muss in der Steinsuchroutine  nur 1x getestet werden.

            bool notSolved = true;
            // Holds neighbor button numbers. atNbLenght is the count filled so far.
            int[] nbButton = new int[15];
            int[] meinButton = new int[5];
            int atNbLenght = 0;
            meinButton[0] = Stein1.ButtonW1;
            meinButton[1] = Stein1.ButtonW2;
            meinButton[2] = Stein1.ButtonW3;
            meinButton[3] = Stein1.ButtonW4;
            meinButton[4] = Stein1.ButtonW5;
            int nb1 = 0;
            int nb2 = 0;
            int nb3 = 0;
            int nb4 = 0;



            // Upward neighbors: the same column, one row up.
            for (int i = 0; i < 5; i++)
            {

                nb1 = meinButton[i] - Stein.Spaltenanzahl;
                // Button numbers are 1-based, so a result of 0 or less means the piece cell is in
                // the top row and has no cell above it.
                if (nb1 > 0)
                {
                    if (Spielfeld[nb1 - 1] == true)
                    {
                        bool istEigenerButton = false;
                        // A neighbor that is itself one of the five piece cells is not free space,
                        // so it is skipped.
                        for (int j = 0; j < 5; j++)
                        {
                            if (nb1 == meinButton[j])
                            {
                                istEigenerButton = true;
                                break;
                            }
                        }
                        if (!istEigenerButton)
                        {
                            nbButton[atNbLenght] = meinButton[i] - Stein.Spaltenanzahl;
                            atNbLenght++;
                        }
                    }
                }
            }

            // Right neighbors. With 1-based numbering, a cell in the last column has a number
            // divisible by Spaltenanzahl. Example with 10 columns: cell 20 gives 20 % 10 == 0, so
            // there is no right neighbor instead of wrapping to cell 21.
            for (int i = 0; i < 5; i++)
            {
                nb2 = meinButton[i] + 1;
                if (meinButton[i] % Stein.Spaltenanzahl != 0)
                {
                    if (Spielfeld[nb2 - 1] == true)
                    {
                        bool istEigenerButton = false;
                        for (int j = 0; j < 5; j++)
                        {
                            if (nb2 == meinButton[j])
                            {
                                istEigenerButton = true;
                                break;
                            }
                        }
                        if (!istEigenerButton)
                        {
                            nbButton[atNbLenght] = meinButton[i] + 1;
                            atNbLenght++;
                        }
                    }
                }
            }

            // Downward neighbors, kept only while the result is still a valid button number, at
            // most Buttonanzahl.
            for (int i = 0; i < 5; i++)
            {
                nb3 = meinButton[i] + Stein.Spaltenanzahl;
                if (nb3 <= Stein.Buttonanzahl)
                {
                    if (Spielfeld[nb3 - 1] == true)
                    {
                        bool istEigenerButton = false;
                        for (int j = 0; j < 5; j++)
                        {
                            if (nb3 == meinButton[j])
                            {
                                istEigenerButton = true;
                                break;
                            }
                        }
                        if (!istEigenerButton)
                        {
                            nbButton[atNbLenght] = meinButton[i] + Stein.Spaltenanzahl;
                            atNbLenght++;
                        }
                    }
                }
            }

            // Left neighbors. A first-column cell has remainder 1. Example with 10 columns: cell
            // 21 gives 21 % 10 == 1, so it is not paired with cell 20 from the row above.
            for (int i = 0; i < 5; i++)
            {
                nb4 = meinButton[i] - 1;
                if (meinButton[i] % Stein.Spaltenanzahl != 1)
                {
                    if (Spielfeld[nb4 - 1] == true)
                    {
                        bool istEigenerButton = false;
                        for (int j = 0; j < 5; j++)
                        {
                            if (nb4 == meinButton[j])
                            {
                                istEigenerButton = true;
                                break;
                            }
                        }
                        if (!istEigenerButton)
                        {
                            nbButton[atNbLenght] = meinButton[i] - 1;
                            atNbLenght++;
                        }
                    }
                }
            }
            // One isolated neighbor is enough to reject the whole placement, so the scan stops
            // there.
            for (int i = 0; i < atNbLenght; i++)
            {
                if (istIsoliert(nbButton[i], Stein1) == true)
                {
                    notSolved = false;
                    break;
                }
            }
            return notSolved;
        }

        /// <summary>
        /// Returns true when button, after the piece's five cells are removed from the figure, sits
        /// in a connected free region of fewer than five cells. Returns false once four further
        /// cells are reachable. Only the figure shape and this one piece are considered, not other
        /// pieces. The search is a breadth-first flood fill from button, with a three-slot queue
        /// and a four-slot visited list.
        /// </summary>
        public bool istIsoliert(int button, Stein Stein1)
        {
            // istIsoliert prüft an einer freien Stelle( button) ob diese mit 5 Buttons eingeschlossen oder isoliert wäre , wenn ein neuer stein an diesem Button gesezt wird. Nicht isoliert ist z.B. eine S shape. Jede Spielfeldnische mit mehr als 1 Button ist konterproduktiv und reißt die Anzahl der Kombinationen in ungeahnte anzahl
            //  wenn alle 5button in eine richtung ragend belegt sind ist nicht isoliert
            bool notSolved = true;

            // A private copy, so clearing the piece cells never changes the shared Spielfeld.
            bool[] tempSpielfeld = new bool[Stein.Buttonanzahl];
            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                tempSpielfeld[i] = Spielfeld[i];
            }
            // The piece's own cells count as occupied for this test only.
            tempSpielfeld[Stein1.ButtonW1 - 1] = false;
            tempSpielfeld[Stein1.ButtonW2 - 1] = false;
            tempSpielfeld[Stein1.ButtonW3 - 1] = false;
            tempSpielfeld[Stein1.ButtonW4 - 1] = false;
            tempSpielfeld[Stein1.ButtonW5 - 1] = false;
            // The first loop pass expands button itself, because no queue slot is set yet.
            int up = button - Stein.Spaltenanzahl;
            int right = button + 1;
            int down = button + Stein.Spaltenanzahl;
            int left = button - 1;
            // Queue of found cells still to expand. Zero means empty, which is safe because button
            // numbers start at 1. Three slots suffice because at most three cells are found before
            // the fourth one ends the search.
            int at_up = 0;
            int at_right = 0;
            int at_down = 0;
            // Number of free cells found so far, excluding button.
            int atnb = 0;
            // Visited list: at_upR holds the start cell, and the other three slots take each found
            // cell in turn. This prevents a cell from being counted twice through two routes.
            int at_upR = 0;
            int at_rightR = 0;
            int at_downR = 0;
            int at_leftR = 0;

            // Marks the start cell as visited, so a neighbor never leads back to it.
            at_upR = button;
            do {
                // Takes the first non-empty queue slot and recomputes its four neighbors, then
                // frees that slot for newly found cells.
                if (at_up != 0)
                {
                    up = at_up - Stein.Spaltenanzahl;
                    right = at_up + 1;
                    down = at_up + Stein.Spaltenanzahl;
                    left = at_up - 1;
                    at_up = 0;
                }
                else if (at_right != 0)
                {
                    up = at_right - Stein.Spaltenanzahl;
                    right = at_right + 1;
                    down = at_right + Stein.Spaltenanzahl;
                    left = at_right - 1;
                    at_right = 0;
                }
                else if (at_down != 0)
                {
                    up = at_down - Stein.Spaltenanzahl;
                    right = at_down + 1;
                    down = at_down + Stein.Spaltenanzahl;
                    left = at_down - 1;
                    at_down = 0;
                }


                // Same bounds rule as in speedy: 0 or less is above the top row.
                if (up > 0)
                {
                    if (up != at_upR && up != at_rightR && up != at_downR && up != at_leftR)
                    {
                        if (tempSpielfeld[up - 1] == true)
                        {
                            atnb++;
                            // Four cells found plus button make five cells, enough room for a
                            // pentomino, so the region counts as not isolated and the search
                            // stops. Example: a lone free cell whose only neighbor is covered by
                            // the piece leaves atnb at 0, the loop ends, and the method returns
                            // true.
                            if (atnb == 4) { notSolved = false; break; }
                            // Queues the cell for expansion in the first free slot.
                            if (at_up == 0) { at_up = up; } else if (at_right == 0) { at_right = up; } else if (at_down == 0) { at_down = up; }
                            // Records the cell as visited. at_upR is never chosen here because it
                            // already holds the start cell.
                            if (at_rightR == 0) { at_rightR = up; } else if (at_downR == 0) { at_downR = up; } else if (at_leftR == 0) { at_leftR = up; }
                        }
                    }
                }
                // Here right is already the neighbor, so a remainder of 1 means the step wrapped
                // from the last column into the next row.
                if (right % Stein.Spaltenanzahl != 1)
                {
                    if (right != at_upR && right != at_rightR && right != at_downR && right != at_leftR)
                    {
                        if (tempSpielfeld[right - 1] == true)
                        {
                            atnb++;
                            if (atnb == 4) { notSolved = false; break; }
                            if (at_up == 0) { at_up = right; } else if (at_right == 0) { at_right = right; } else if (at_down == 0) { at_down = right; }
                            if (at_rightR == 0) { at_rightR = right; } else if (at_downR == 0) { at_downR = right; } else if (at_leftR == 0) { at_leftR = right; }
                        }
                    }
                }
                // The cell below must still be a valid button number.
                if (down <= Stein.Buttonanzahl)
                {
                    if (down != at_upR && down != at_rightR && down != at_downR && down != at_leftR)
                    {
                        if (tempSpielfeld[down - 1] == true)
                        {
                            atnb++;
                            if (atnb == 4) { notSolved = false; break; }
                            if (at_up == 0) { at_up = down; } else if (at_right == 0) { at_right = down; } else if (at_down == 0) { at_down = down; }
                            if (at_rightR == 0) { at_rightR = down; } else if (at_downR == 0) { at_downR = down; } else if (at_leftR == 0) { at_leftR = down; }
                        }
                    }
                }
                // A remainder of 0 means the left step wrapped into the previous row's last
                // column. It also covers left == 0 when button is 1.
                if (left % Stein.Spaltenanzahl != 0)
                {
                    if (left != at_upR && left != at_rightR && left != at_downR && left != at_leftR)
                    {
                        if (tempSpielfeld[left - 1] == true)
                        {
                            atnb++;
                            if (atnb == 4) { notSolved = false; break; }
                            if (at_up == 0) { at_up = left; } else if (at_right == 0) { at_right = left; } else if (at_down == 0) { at_down = left; }
                            if (at_rightR == 0) { at_rightR = left; } else if (at_downR == 0) { at_downR = left; } else if (at_leftR == 0) { at_leftR = left; }
                        }
                    }
                }
            } while (at_up != 0 || at_right != 0 || at_down != 0);
            // Reaching this line without the break means the queue emptied with fewer than four
            // extra cells found, so the region is too small.
            return notSolved;
        }


        /// <summary>
        /// Same neighbor collection as speedy, but it defers to istIsoliert_13, which accepts a
        /// smaller region. Only the threshold differs.
        /// </summary>
        public bool speedy_13(Stein Stein1)
        {
            //    Teste alle um den aktuellen Stein liegenden Buttons auf Isoliertheit .
            //    Jeder Button, der in 4 Richtungen des Quadranten Ist, wird getestet auf Isoliertheit . im allgemeinen muss in der Steinsuchroutine  nur 1x getestet werden.

            bool notSolved = true;
            int[] nbButton = new int[15];
            int[] meinButton = new int[5];
            int atNbLenght = 0;
            meinButton[0] = Stein1.ButtonW1;
            meinButton[1] = Stein1.ButtonW2;
            meinButton[2] = Stein1.ButtonW3;
            meinButton[3] = Stein1.ButtonW4;
            meinButton[4] = Stein1.ButtonW5;
            int nb1 = 0;
            int nb2 = 0;
            int nb3 = 0;
            int nb4 = 0;


            for (int i = 0; i < 5; i++)
            {

                nb1 = meinButton[i] - Stein.Spaltenanzahl;
                if (nb1 > 0)
                {
                    if (Spielfeld[nb1 - 1] == true)
                    {
                        bool istEigenerButton = false;
                        for (int j = 0; j < 5; j++)
                        {
                            if (nb1 == meinButton[j])
                            {
                                istEigenerButton = true;
                                break;
                            }
                        }
                        if (!istEigenerButton)
                        {
                            nbButton[atNbLenght] = meinButton[i] - Stein.Spaltenanzahl;
                            atNbLenght++;
                        }
                    }
                }
            }

            for (int i = 0; i < 5; i++)
            {
                nb2 = meinButton[i] + 1;
                if (meinButton[i] % Stein.Spaltenanzahl != 0)
                {
                    if (Spielfeld[nb2 - 1] == true)
                    {
                        bool istEigenerButton = false;
                        for (int j = 0; j < 5; j++)
                        {
                            if (nb2 == meinButton[j])
                            {
                                istEigenerButton = true;
                                break;
                            }
                        }
                        if (!istEigenerButton)
                        {
                            nbButton[atNbLenght] = meinButton[i] + 1;
                            atNbLenght++;
                        }
                    }
                }
            }

            for (int i = 0; i < 5; i++)
            {
                nb3 = meinButton[i] + Stein.Spaltenanzahl;
                if (nb3 <= Stein.Buttonanzahl)
                {
                    if (Spielfeld[nb3 - 1] == true)
                    {
                        bool istEigenerButton = false;
                        for (int j = 0; j < 5; j++)
                        {
                            if (nb3 == meinButton[j])
                            {
                                istEigenerButton = true;
                                break;
                            }
                        }
                        if (!istEigenerButton)
                        {
                            nbButton[atNbLenght] = meinButton[i] + Stein.Spaltenanzahl;
                            atNbLenght++;
                        }
                    }
                }
            }

            for (int i = 0; i < 5; i++)
            {
                nb4 = meinButton[i] - 1;
                if (meinButton[i] % Stein.Spaltenanzahl != 1)
                {
                    if (Spielfeld[nb4 - 1] == true)
                    {
                        bool istEigenerButton = false;
                        for (int j = 0; j < 5; j++)
                        {
                            if (nb4 == meinButton[j])
                            {
                                istEigenerButton = true;
                                break;
                            }
                        }
                        if (!istEigenerButton)
                        {
                            nbButton[atNbLenght] = meinButton[i] - 1;
                            atNbLenght++;
                        }
                    }
                }
            }
            for (int i = 0; i < atNbLenght; i++)
            {
                // The only difference from speedy: the isolation test with the lower threshold.
                if (istIsoliert_13(nbButton[i], Stein1) == true)
                {
                    notSolved = false;
                    break;
                }
            }
            return notSolved;
        }

        /// <summary>
        /// Same flood fill as istIsoliert, except that three found cells plus button, a region of
        /// four, already count as not isolated.
        /// </summary>
        public bool istIsoliert_13(int button, Stein Stein1)
        {
            // istIsoliert prüft an einer freien Stelle( button) ob diese mit 5 Buttons eingeschlossen oder isoliert wäre , wenn ein neuer stein an diesem Button gesezt wird. Nicht isoliert ist z.B. eine S shape. Jede Spielfeldnische mit mehr als 1 Button ist konterproduktiv und reißt die Anzahl der Kombinationen in ungeahnte anzahl
            //  wenn alle 5button in eine richtung ragend belegt sind ist nicht isoliert
            bool notSolved = true;

            bool[] tempSpielfeld = new bool[Stein.Buttonanzahl];
            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                tempSpielfeld[i] = Spielfeld[i];
            }
            tempSpielfeld[Stein1.ButtonW1 - 1] = false;
            tempSpielfeld[Stein1.ButtonW2 - 1] = false;
            tempSpielfeld[Stein1.ButtonW3 - 1] = false;
            tempSpielfeld[Stein1.ButtonW4 - 1] = false;
            tempSpielfeld[Stein1.ButtonW5 - 1] = false;
            int up = button - Stein.Spaltenanzahl;
            int right = button + 1;
            int down = button + Stein.Spaltenanzahl;
            int left = button - 1;
            int at_up = 0;
            int at_right = 0;
            int at_down = 0;
            int atnb = 0;
            int at_upR = 0;
            int at_rightR = 0;
            int at_downR = 0;
            int at_leftR = 0;

            at_upR = button;
            do {
                if (at_up != 0)
                {
                    up = at_up - Stein.Spaltenanzahl;
                    right = at_up + 1;
                    down = at_up + Stein.Spaltenanzahl;
                    left = at_up - 1;
                    at_up = 0;
                }
                else if (at_right != 0)
                {
                    up = at_right - Stein.Spaltenanzahl;
                    right = at_right + 1;
                    down = at_right + Stein.Spaltenanzahl;
                    left = at_right - 1;
                    at_right = 0;
                }
                else if (at_down != 0)
                {
                    up = at_down - Stein.Spaltenanzahl;
                    right = at_down + 1;
                    down = at_down + Stein.Spaltenanzahl;
                    left = at_down - 1;
                    at_down = 0;
                }


                if (up > 0)
                {
                    if (up != at_upR && up != at_rightR && up != at_downR && up != at_leftR)
                    {
                        if (tempSpielfeld[up - 1] == true)
                        {
                            atnb++;
                            // Threshold 3 instead of 4. A pocket of exactly four free cells is
                            // accepted here but rejected by istIsoliert.
                            if (atnb == 3) { notSolved = false; break; }
                            if (at_up == 0) { at_up = up; } else if (at_right == 0) { at_right = up; } else if (at_down == 0) { at_down = up; }
                            if (at_rightR == 0) { at_rightR = up; } else if (at_downR == 0) { at_downR = up; } else if (at_leftR == 0) { at_leftR = up; }
                        }
                    }
                }
                if (right % Stein.Spaltenanzahl != 1)
                {
                    if (right != at_upR && right != at_rightR && right != at_downR && right != at_leftR)
                    {
                        if (tempSpielfeld[right - 1] == true)
                        {
                            atnb++;
                            if (atnb == 3) { notSolved = false; break; }
                            if (at_up == 0) { at_up = right; } else if (at_right == 0) { at_right = right; } else if (at_down == 0) { at_down = right; }
                            if (at_rightR == 0) { at_rightR = right; } else if (at_downR == 0) { at_downR = right; } else if (at_leftR == 0) { at_leftR = right; }
                        }
                    }
                }
                if (down <= Stein.Buttonanzahl)
                {
                    if (down != at_upR && down != at_rightR && down != at_downR && down != at_leftR)
                    {
                        if (tempSpielfeld[down - 1] == true)
                        {
                            atnb++;
                            if (atnb == 3) { notSolved = false; break; }
                            if (at_up == 0) { at_up = down; } else if (at_right == 0) { at_right = down; } else if (at_down == 0) { at_down = down; }
                            if (at_rightR == 0) { at_rightR = down; } else if (at_downR == 0) { at_downR = down; } else if (at_leftR == 0) { at_leftR = down; }
                        }
                    }
                }
                if (left % Stein.Spaltenanzahl != 0)
                {
                    if (left != at_upR && left != at_rightR && left != at_downR && left != at_leftR)
                    {
                        if (tempSpielfeld[left - 1] == true)
                        {
                            atnb++;
                            if (atnb == 3) { notSolved = false; break; }
                            if (at_up == 0) { at_up = left; } else if (at_right == 0) { at_right = left; } else if (at_down == 0) { at_down = left; }
                            if (at_rightR == 0) { at_rightR = left; } else if (at_downR == 0) { at_downR = left; } else if (at_leftR == 0) { at_leftR = left; }
                        }
                    }
                }
            } while (at_up != 0 || at_right != 0 || at_down != 0);
            return notSolved;
        }

        //-------------
        //- neue Lösung
        //-------------
        public void loesung_DLX()
        {
            // Clears the finished flag and hides the navigation buttons for the run. The button
            // text switches to STOP while solve is running.
            LoesenIstFertig = false;
            btnVor.Visible = false;
            btnZurueck.Visible = false;
            // k is the index of the solution currently shown. Resetting it makes the label below
            // start at 1.
            k = 0;
            btnLoesung.Text = "STOP";
            btnLoesung.BackColor = Color.Yellow;
            AnzahlLoesungen = 0;
            // Runs before any matrix is built. This is where the symmetry state used by the later
            // steps is prepared.
            symmetrieberechnung();   // danach geht es um die lösungssuche
            // Chooses between the chessboard routines and the matrix path. Each path uses the
            // 12-piece routines when exactly 60 cells are set and the _13 routines otherwise.
            if (Schach.schachbrettmuster)
            {
                if (AnzahlGesetzterFelder == 60)
                {
                    // Holds one chosen row node per search depth. It is sized for the 12
                    // placements of a complete cover, and LoesungSpeichern reads entries 0 to 11.
                    LoesungenNode = new Node[12];
                    Schachbrettloesung1();
                    Schachbrettloesung2();
                }
                else
                {
                    LoesungenNode = new Node[13];
                    Schachbrettloesung_13_1();
                    Schachbrettloesung_13_2();
                }
            }
            else
            {
                if (AnzahlGesetzterFelder == 60)
                {
                    LoesungenNode = new Node[12];
                    matrixErzeugen();
                    knotenErzeugen();
                    solve();
                }
                else
                {
                    LoesungenNode = new Node[13];
                    matrixErzeugen_13();
                    knotenErzeugen_13();
                    solve_13();
                }
            }
            // AnzahlLoesungen was incremented once per saved cover. Solution 0 is shown first, and
            // the forward/back buttons appear only when there is more than one.
            if (AnzahlLoesungen == 1)
            {
                LoesungAnzeigen(0);
                lblLoesungenGefunden.Visible = true;
                lblLoesungenGefunden.Text = "Lösung " + (k + 1) + " von " + AnzahlLoesungen;
            }
            else if (AnzahlLoesungen > 1)
            {
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblLoesungenGefunden.Visible = true;
                LoesungAnzeigen(0);
                lblLoesungenGefunden.Text = "Lösung " + (k + 1) + " von " + AnzahlLoesungen;
            }
            else
            {
                lblLoesungenGefunden.Visible = true;
                lblLoesungenGefunden.Text = "Diese Figur hat keine Lösung!";
            }
            // A stop request ends the search early. It is cleared here so the next run is not cut
            // short.
            if (Stopp)
            {
                Stopp = false;
                btnLoesung.Text = "START";
            }
            LoesenIstFertig = true;

            btnLoesung.Text = "START";
            btnLoesung.BackColor = Color.Green;
        }

        /// <summary>
        /// Builds the dancing-links structure from the first AnzahlZeilen rows of Matrix. Header[0]
        /// is the root. Header[1] to Header[72] stand for Matrix columns 0 to 71, so Matrix column
        /// j belongs to Header[j+1]. Each matrix row becomes a horizontal ring of six nodes. Each
        /// node is also appended to its header's vertical list, and its row field stores the Matrix
        /// row index that LoesungSpeichern reads back.
        /// </summary>
        public void knotenErzeugen()   // dies ist die komplizierte Schnittstelle
            //          Matrix  Reihen=  alle eingetragenen Steine  72 spalten korrespondieren mit   12= Stein 1-12   , der Rest sind die Button dei die Figur inclusive des Steins ausmachen.
        {
            // 73 entries: the root plus one header per matrix column. Each header's col equals its
            // own index in Header, which solve relies on when indexing Header by col.
            Header = new Node[1 + 12 + 60];
            // Tail of each column's vertical list. It starts at the header and moves down as nodes
            // are appended, so rows stay in Matrix order.
            Node[] CurrentCol = new Node[12 + 60];

            for (int i = 0; i < 1 + 12 + 60; i++)
            {
                Header[i] = new Node();
                Header[i].col = i;
            }


            // Closes the header row into a ring: the root's left neighbor is the last header, and
            // vice versa.
            Header[0].left = Header[12 + 60];
            Header[12 + 60].right = Header[0];

            // header row
            for (int i = 0; i < 12 + 60; i++)
            {
                // Links each header to the next. Together with the two lines above, the root and
                // all 72 headers form one circular list.
                Header[i].right = Header[i + 1];   // Header 0 ist die verbundstabelle
                Header[i + 1].left = Header[i];
            }


            // header col
            for (int i = 0; i < 12 + 60; i++)
            {
                // Offset by one: CurrentCol[i] serves Matrix column i, whose header is
                // Header[i+1].
                CurrentCol[i] = Header[i + 1];   // currentcol[0] ist colomn 1 des Headers
            }


            // Each matrix row holds exactly six ones (one piece kind plus five cells), so oneRow
            // is always filled to index 5.
            for (int i = 0; i < AnzahlZeilen; i++)
            {
                int lenght = 0;
                // Collects this row's six new nodes in column order, ready to be linked into a
                // ring.
                Node[] oneRow = new Node[6];
                for (int j = 0; j < 12 + 60; j++)
                {
                    if (Matrix[i, j] == 1)
                    {
                        // After insertbottom, the node reached through bottom becomes the column's
                        // new tail and is tagged with the Matrix row it came from.
                        CurrentCol[j].insertbottom();
                        CurrentCol[j] = CurrentCol[j].bottom;
                        CurrentCol[j].row = i;
                        oneRow[lenght] = CurrentCol[j];
                        lenght++;
                        // The header's row field is used as the number of nodes in that column.
                        // GetShortestColumn compares these counts.
                        Header[j + 1].row++;
                    }
                }
                // Links node k to node k+1 for k 0 to 4, and closes the ring between nodes 5 and
                // 0. The result is 0→1→2→3→4→5→0 to the right, and the reverse to the left.
                for (int k = 0; k < 5; k++)
                {
                    oneRow[k].right = oneRow[k + 1];
                    oneRow[k + 1].left = oneRow[k];
                    oneRow[0].left = oneRow[5];
                    oneRow[5].right = oneRow[0];
                }
            }
        }

        /// <summary>
        /// Returns the col of the header in the root's ring with the fewest nodes. The first one
        /// wins on a tie because the comparison is strict: with counts 5, 3, 3 the first 3 is
        /// chosen. Returns 0 when Stopp is set or when the ring holds no header, and solve reads 0
        /// as "do not branch".
        /// </summary>
        public int GetShortestColumn(Node header)     // Liefert die headerspalte mit den wenigsten Felder
        {
            int colDim = 0;
            if (!Stopp)
            {
                // Sets the root's count high, so any real column count beats the starting value of
                // columnDim.
                Header[0].row = 1000;  // um einen klaren ergebnispfad bei der abbruchbedingung satt /satt von x-Lösungsmöglichkeiten0 kotrrekt zu signalisieren.
                int columnDim = header.row;
                for (Node Node = header.right; Node != header; Node = Node.right)   // für jeder col ist row der Ausprägungswirkungsgrad vom zusätzlich zu setzenden Stein
                {
                    if (header.row == 0)
                    {
                        colDim = 0;
                        break;
                    }
                    // A column whose count is 0 is also picked. solve then removes it, finds no
                    // rows to try and backtracks, which prunes that branch.
                    if (Node.row < columnDim)
                    {
                        columnDim = Node.row;
                        colDim = Node.col;
                    }
                }
            }
            // 0 is never a real column here, because column headers start at index 1.
            return colDim;
        }

        /// <summary>
        /// Recursive exact-cover search. When the root's ring is empty, every piece and cell column
        /// is covered and the path in LoesungenNode[0 to 11] is saved. Otherwise it picks the
        /// smallest column, removes it, and tries each row in it: it removes that row's other
        /// columns, recurses, then restores them. i1 is the current depth and must be 0 when the
        /// search starts.
        /// </summary>
        public void solve()
        {
            //abbruchsbedingung
            if (Header[0].right == Header[0])
            {
                // The current path is complete here, so it is stored under the next free solution
                // number before the count increases.
                LoesungSpeichern(AnzahlLoesungen);
                AnzahlLoesungen++;
                lblLoesungenGefunden.Text = AnzahlLoesungen.ToString();
                // Lets the form process pending events during the search. This is how a STOP click
                // can set Stopp and halt further branching.
                Application.DoEvents();
            }

            // After a save the ring is empty, so this returns 0 and the branch below is skipped.
            if (GetShortestColumn(Header[0]) != 0)
            {
                // Calls GetShortestColumn a second time. With no removals in between, it returns
                // the same column as the check above.
                Node col = Header[GetShortestColumn(Header[0])]; // sucht das aktuelle header element mit den wenigsten Möglichkeiten
                col.remove(Header);  // und löscht es dann aus der matrix
                Node row = col.bottom;   // vom ausersehenen Header element werden jetzt zeilenweise alle Felder getestet
                while (row != col)
                {
                    // Records this row as the choice at depth i1. The depth is decremented again
                    // after the recursive call returns.
                    LoesungenNode[i1] = row;
                    i1++;
                    // Walks right around the row's ring and removes every other column the row
                    // covers. This makes rows that would overlap this placement unreachable.
                    for (Node rightNode = row.right; rightNode != row; rightNode = rightNode.right)
                        Header[rightNode.col].remove(Header);
                    solve();   // wieder von vorne .
                    // Walks left, the reverse of the removal order. Each restore must undo the
                    // matching remove in the opposite order for the links to come back exactly.
                    for (Node leftnode = row.left; leftnode != row; leftnode = leftnode.left)
                        Header[leftnode.col].restore(Header);
                    row = row.bottom;  // nächste Zeile
                    // Returns the depth to this level before the next row is tried, so the next
                    // choice overwrites the same slot.
                    i1 -= 1;
                }
                // Restored only after every row has been tried, mirroring the remove before the
                // loop.
                col.restore(Header);
            }
        }

        /// <summary>
        /// Rebuilds the 12 placements of the current path as Stein objects in
        /// Loesung[loesungsnummer], using each path node's stored Matrix row. The piece Id comes
        /// from the single 1 in columns 0 to 11. The five button numbers come from the 1s in
        /// columns 12 to 71, translated back through Buttonnummern. Each placement is copied into
        /// the slot matching its Id, so slot order does not depend on search order.
        /// </summary>
        public void LoesungSpeichern(int loesungsnummer)
        {
            // Reused for every placement. Each row has exactly five cell ones, so all five entries
            // are overwritten before they are read.
            var tempButton = new int[5];
            Stein S1 = new Stein();
            Stein S2 = new Stein();
            Stein S3 = new Stein();
            Stein S4 = new Stein();
            Stein S5 = new Stein();
            Stein S6 = new Stein();
            Stein S7 = new Stein();
            Stein S8 = new Stein();
            Stein S9 = new Stein();
            Stein S10 = new Stein();
            Stein S11 = new Stein();
            Stein S12 = new Stein();

            //Globalvariable wird mit 12 leeren Steinen geladen
            Loesung[loesungsnummer] = new EineLoesung(S1, S2, S3, S4, S5, S6, S7, S8, S9, S10, S11, S12);
            //in jedem Loesungssatz sind 12 Steine zu je 5 Buttons die für die 12 Loesung[loesungsnummer] stehen.
            for (int r = 0; r < 12; r++)
            {

                // aktRow counts the cell ones found in this row, from 0 to 4.
                Stein S = new Stein();
                int aktRow = 0;

                // Exactly one piece column is set per row, so the assignment runs once.
                for (int i = 0; i < 12; i++)  //über die 12 spalten des Matrix
                {
                    if (Matrix[LoesungenNode[r].row, i] == 1)
                        S.Id = i + 1;   // der Stein im Header am ausersehenen header element
                }

                // Columns are scanned in increasing order and Buttonnummern increases with its
                // index, so ButtonW1 to ButtonW5 come out in ascending board order.
                for (int j = 12; j < 72; j++) // suchen in der Zeile die 5 anderen Felder außer dem Verursacher- Stein mit dem Wert 1     / Button, deren Buttonnummern wir später brauchen
                {
                    if (Matrix[LoesungenNode[r].row, j] == 1)// in der aktuelle Zeile steht ein gewschtes Feld.
                    {
                        // Dense index back to a 1-based button number. Example: column 14 is dense
                        // index 2; if Buttonnummern[2] is 9, the button number is 10.
                        tempButton[aktRow] = Buttonnummern[j - 12] + 1;   // ist die postion des 1 Buttons in der Matrix , liefert der Befehl die gefundene Buttonnummer
                        aktRow++;
                    }
                }

                S.ButtonW1 = tempButton[0];   // 5 Buttons dem Stein seine Werte zuweisen  + 1
                S.ButtonW2 = tempButton[1];
                S.ButtonW3 = tempButton[2];
                S.ButtonW4 = tempButton[3];
                S.ButtonW5 = tempButton[4];
                // A complete cover uses each Id from 1 to 12 once, so each of the 12 empty Stein
                // slots set above is replaced exactly once.
                switch (S.Id)           // ersetzt in der Globalvariable Lösung den leeren Stein durch den Stein mit den neu gefundenen Werten
                {
                    case 1:
                        Loesung[loesungsnummer].Stein1 = S.copy();
                        break;

                    case 2:
                        Loesung[loesungsnummer].Stein2 = S.copy();
                        break;

                    case 3:
                        Loesung[loesungsnummer].Stein3 = S.copy();
                        break;

                    case 4:
                        Loesung[loesungsnummer].Stein4 = S.copy();
                        break;

                    case 5:
                        Loesung[loesungsnummer].Stein5 = S.copy();
                        break;

                    case 6:
                        Loesung[loesungsnummer].Stein6 = S.copy();
                        break;

                    case 7:
                        Loesung[loesungsnummer].Stein7 = S.copy();
                        break;

                    case 8:
                        Loesung[loesungsnummer].Stein8 = S.copy();
                        break;

                    case 9:
                        Loesung[loesungsnummer].Stein9 = S.copy();
                        break;

                    case 10:
                        Loesung[loesungsnummer].Stein10 = S.copy();
                        break;

                    case 11:
                        Loesung[loesungsnummer].Stein11 = S.copy();
                        break;

                    case 12:
                        Loesung[loesungsnummer].Stein12 = S.copy();
                        break;
                }
            }
        }

        // ------------
        // - minimax
        // ------------
        public void minimax()
        {
            // Computes the figure's bounding box. Button_Y_min and Button_Y_max hold the column
            // range, and Button_X_min and Button_X_max hold the row range, all 1-based. The max
            // values start at 1 and the min values at the largest possible value, so the first set
            // cell sets both.
            Button_X_max = 1;
            Button_X_min = Stein.Zeilenanzahl;
            Button_Y_max = 1;
            Button_Y_min = Stein.Spaltenanzahl;

            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                if (Spielfeld[i])
                {
                    // Example with 10 columns: index 23 gives column 23 % 10 + 1 = 4 and row 23 /
                    // 10 + 1 = 3.
                    int tempX = i % Stein.Spaltenanzahl + 1;
                    int tempY = i / Stein.Spaltenanzahl + 1;
                    // tempX is a column number but is compared with the Y bounds. The Y fields
                    // describe columns and the X fields describe rows.
                    if (tempX < Button_Y_min)
                    {
                        Button_Y_min = tempX;
                    }
                    if (tempX > Button_Y_max)
                    {
                        Button_Y_max = tempX;
                    }
                    if (tempY < Button_X_min)
                    {
                        Button_X_min = tempY;
                    }
                    if (tempY > Button_X_max)
                    {
                        Button_X_max = tempY;
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the figure is mirror-symmetric about the vertical line through the middle
        /// of its column range. It reflects every set cell within its own row and fails on the
        /// first reflection that is not set. Button_Y_min and Button_Y_max must already hold the
        /// current bounds from minimax. An empty figure yields true.
        /// </summary>
        public Boolean y_symmetrisch()
        {
            bool yrichtungspiegelsymmetrisch = true;
            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                if (Spielfeld[i])
                {
                    int tempX = i % Stein.Spaltenanzahl + 1;
                    int tempY = i / Stein.Spaltenanzahl + 1;
                    // Mirrors the column across the centre of the range. Example: with columns 2
                    // to 7, column 3 maps to 2 + 7 - 3 = 6, and column 2 maps to 7.
                    int tempX2 = Button_Y_max + Button_Y_min - tempX;
                    // Rebuilds the 0-based board index from the unchanged row and the mirrored
                    // column.
                    if (!Spielfeld[(tempY - 1) * Stein.Spaltenanzahl + tempX2 - 1])
                    {
                        yrichtungspiegelsymmetrisch = false;
                        break;
                    }
                }
            }
            return yrichtungspiegelsymmetrisch;
        }
    }
}
