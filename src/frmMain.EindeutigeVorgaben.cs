/*
 * Finds, for a chosen piece, the placements inside a 45-cell figure after which the figure can be
 * tiled in exactly one way, and maps pieces of a solution back to their numbers. A click on one of
 * twelve piece buttons calls EindeutigeVorgabenSuchen9. That method asks PositionenErmitteln9 for
 * every placement of the piece inside the figure, sets a copy of the piece's shape on free cells
 * away from the figure, and runs the DLX solver once per placement with those cells swapped in.
 * Placements that leave exactly one solution are displayed and painted black. Spielfeld is shared
 * state: each trial changes ten cells and restores them before the next. reId identifies a piece
 * by normalizing its button numbers with remove() and comparing them as sets with sindgleich
 * against a table of all orientations; SteinAusLoesung9 uses it to pick a piece out of a stored
 * solution, and test_02 displays remove() results for checking.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pentomino2D
{
    //-------------------------------------------------------------
    // Form frmMain (9 Steine): 
    //-------------------------------------------------------------
    public partial class frmMain : Form
    {
        /// <summary>
        /// Returns every placement of piece steinId that lies in the field and inside the figure,
        /// one row per placement holding its five 1-based button numbers. Each orientation from the
        /// table below is stepped through Spaltenanzahl*Zeilenanzahl successive moves, and each
        /// step that passes both checks is recorded. The result has exactly as many rows as
        /// placements were found, so zero rows means no placement.
        /// </summary>
        public int[,] PositionenErmitteln9(int steinId)
        {
                  // Rows are gathered here first because their count is only known after the scan;
                  // they are copied into an array of exact size at the end.
                  int[,] liste = new int[500, 5]; // Max 500 Positionen, je 5 Buttons
            int counter = 0;
            Stein[] steine;

            // Alle Orientierungen des Steins holen
            switch (steinId)
            {
                // Piece 1 has a single table entry, piece 2 has two, pieces 3 to 7 have four and
                // pieces 8 to 12 have eight; the first constructor argument of each entry repeats
                // the case number.
                case 1: 
                     steine = new Stein[] { new Stein(1, 1, 2, 2, 1, 2, 2, 2, 3, 3, 2) };
                     break;
                case 2: steine = new Stein[]
                    { 
                        new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5),
                        new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1)
                    }; break;
                case 3: steine = new Stein[]
                    {
                        new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2),
                        new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1),
                        new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0),
                        new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3)
                    }; break;
                case 4: steine = new Stein[]
                    {
                            new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3),
                            new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1),
                            new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1),
                            new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1)
                    }; break;
                case 5: steine = new Stein[]
                     {
                            new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3),
                            new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1),
                            new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1),
                            new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3)
                     }; break;
                case 6: steine = new Stein[]
                    {
                            new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3),
                            new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1),
                            new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1),
                            new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3)
                    }; break;
                case 7: steine = new Stein[]
                    {
                        new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3),
                        new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1),
                        new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1),
                        new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1)
                    }; break;
                case 8: steine = new Stein[]
                    {
                        new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2),
                        new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2),
                        new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0),
                        new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4),
                        new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0),
                        new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2),
                        new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2),
                        new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4)
                    }; break;
                case 9: steine = new Stein[]
                    {
                        new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2),
                        new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1),
                        new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0),
                        new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3),
                        new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0),
                        new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1),
                        new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3),
                        new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3)
                    }; break;
                case 10: steine = new Stein[]
                    {
                        new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2),
                        new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2),
                        new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0),
                        new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4),
                        new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0),
                        new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2),
                        new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2),
                        new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4)
                    }; break;
                case 11: steine = new Stein[]
                    {
                        new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2),
                        new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0),
                        new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0),
                        new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2),
                        new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0),
                        new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0),
                        new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2),
                        new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2)
                    }; break;
                // Catches 12 and any other value, so an id outside 1 to 11 is scanned with the
                // entries of piece 12.
                default:
                    steine = new Stein[]
                    {
                        new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2),
                        new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0),
                        new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0),
                        new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2),
                        new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0),
                        new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0),
                        new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2),
                        new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2)
                    }; break;
            }

            // Für jede Orientierung alle möglichen Positionen im Spielfeld durchsuchen
            foreach (var st in steine)
            {
                // pos is only a counter: the orientation itself advances by st.move() at the end
                // of each pass, so each orientation is tested at Spaltenanzahl*Zeilenanzahl
                // successive placements, starting with the one it was built at.
                for (int pos = 1; pos <= Stein.Spaltenanzahl * Stein.Zeilenanzahl; pos++)
                {
                    // Both checks must hold: IstImSpielfeld for the field bounds and
                    // SteinIstInFigur for the figure's cells.
                    if (st.IstImSpielfeld() && SteinIstInFigur(st))
                    {
                        // The five button numbers are stored in ButtonW1 to ButtonW5 order;
                        // callers treat them as 1-based, subtracting 1 for Spielfeld.
                        liste[counter, 0] = st.ButtonW1;
                        liste[counter, 1] = st.ButtonW2;
                        liste[counter, 2] = st.ButtonW3;
                        liste[counter, 3] = st.ButtonW4;
                        liste[counter, 4] = st.ButtonW5;
                        counter++;
                    }
                    // move() runs whether or not the placement matched, so every pass advances the
                    // orientation by one step.
                    st.move();
                }
            }

            // Umschichten für Rückgabe mit korrekter Größe
            int[,] ergebnis = new int[counter, 5];
            // Copies the first counter rows; with counter 0 the result is an empty [0,5] array,
            // which the caller reports as no position found.
            for (int i = 0; i < counter; i++)
                for (int j = 0; j < 5; j++)
                    ergebnis[i, j] = liste[i, j];

            // Each orientation's placements appear in scan order, orientation by orientation.
            return ergebnis;
        }



        // Liefert die 5 Buttons, die bleiben sollen
        private int[] IsolierteButtons(int steinId)
        {
            // Returns five zero-based Spielfeld indices forming the isolated copy of piece
            // steinId's shape, starting near index 0; EindeutigeVorgabenSuchen9 shifts them by an
            // offset before use. Ids outside 1 to 11 give the default pattern, matching the
            // default branch of PositionenErmitteln9.
            switch (steinId)
            {
                case 1: return new int[] { 1, 25, 26, 27, 51 };
                case 2: return new int[] { 0, 1, 2, 3, 4 }; 
                case 3: return new int[] { 0, 1, 2, 26, 51 };
                case 4: return new int[] { 0, 2, 25, 26, 27 }; 
                case 5: return new int[] { 0, 25, 50, 51, 52 };
                case 6: return new int[] { 0, 25, 26, 51, 52 }; 
                case 7: return new int[] { 0, 1, 26, 51, 52 };
                case 8: return new int[] { 0, 1, 2, 3, 25 };
                case 9: return new int[] { 1, 2, 25, 26, 51 };
                case 10: return new int[] { 0, 1, 26, 27, 28 };
                case 11: return new int[] { 0, 1, 2, 25, 26 };
                default: return new int[] { 0, 1, 2, 3, 26 }; 
            }
        }


        /// <summary>
        /// Returns the piece of stored solution loesungsNr whose reId equals steinId. The nine
        /// pieces are checked in order Stein1 to Stein9 and the first match wins; reId returns 0
        /// for a shape it does not find, so steinId 0 would match such a piece.
        /// </summary>
        private Stein SteinAusLoesung9(int loesungsNr, int steinId)
        {
            Stein[] stones = new Stein[]
            {
        Loesung9[loesungsNr].Stein1,
        Loesung9[loesungsNr].Stein2,
        Loesung9[loesungsNr].Stein3,
        Loesung9[loesungsNr].Stein4,
        Loesung9[loesungsNr].Stein5,
        Loesung9[loesungsNr].Stein6,
        Loesung9[loesungsNr].Stein7,
        Loesung9[loesungsNr].Stein8,
        Loesung9[loesungsNr].Stein9
            };

            // Each stored solution holds exactly nine pieces, so the loop covers all of them.
            for (int i = 0; i < 9; i++)
            {
                if (reId(stones[i]) == steinId)
                    return stones[i];
            }
            // No piece of this solution has the requested number; callers get null and must check
            // for it.
            return null;
        }

        /// <summary>
        /// Each of the twelve handlers below passes its own piece number, 1 to 12, to
        /// EindeutigeVorgabenSuchen9.
        /// </summary>
        private void btnStein1_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(1);
        }

        private void btnStein2_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(2);
        }

        private void btnStein3_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(3);
        }

        private void btnStein4_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(4);
        }

        private void btnStein5_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(5);
        }

        private void btnStein6_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(6);
        }

        private void btnStein7_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(7);
        }

        private void btnStein8_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(8);
        }

        private void btnStein9_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(9);
        }

        private void btnStein10_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(10);
        }

        private void btnStein11_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(11);
        }
        private void btnStein12_Click(object sender, EventArgs e)
        {
            EindeutigeVorgabenSuchen9(12);
        }

        /// <summary>
        /// For piece steinId, tests every placement inside the figure and reports those after which
        /// the solver finds exactly one solution. The figure must have exactly 45 set cells. For
        /// each placement the piece's five cells are cleared and the five isolated cells are set,
        /// so the count stays at 45; after the solver run both changes are undone. A hit shows the
        /// solution, paints the placement black and waits on a message box before the search goes
        /// on.
        /// </summary>
        public void EindeutigeVorgabenSuchen9(int steinId)
        {
            // Any other count stops here, before Spielfeld or MaxLoesungen are changed.
            if (AnzahlGesetzterFelder != 45)
            {
                MessageBox.Show("Es müssen genau 45 Felder ausgewählt sein.");
                return;
            }

            // Alle möglichen Positionen für steinId ermitteln
            int[,] positionen = PositionenErmitteln9(steinId); // dim: [N, 5]
            // One row per placement, so this is the number of solver runs below.
            int anzPositionen = positionen.GetLength(0);

            // No placement means nothing to test; returning here leaves MaxLoesungen and Spielfeld
            // untouched.
            if (anzPositionen == 0)
            {
                MessageBox.Show("Keine Position für Stein " + steinId + " in der Form gefunden!");
                return;
            }

            // IsolierteButtons creates a new array on each call, so adding versatz below changes
            // no shared data.
            int[] isolBtns = IsolierteButtons(steinId);
            // The isolated piece stands for itself only while no cell of the figure lies on or
            // beside it, so it moves right, then to the next row, until it lies apart from it.
            // Its cells span columns 0..4, so it moves right only while their right neighbours
            // stay in the same row.
            int versatz = 0;
            // The test covers the cell itself and its right and lower neighbours always, its left
            // neighbour only from column 1 on and its upper neighbour only from the second row on.
            // Example with Spaltenanzahl 10: versatz goes 0, 1, 2, 3, 4 by single steps; at 4 the
            // test 4 < 4 fails, so it jumps by 6 to 10, the start of the next row.
            while (Array.Exists(isolBtns, b =>
            {
                int z = b + versatz;
                return Spielfeld[z] || Spielfeld[z + 1] || Spielfeld[z + Stein.Spaltenanzahl]
                    || z % Stein.Spaltenanzahl > 0 && Spielfeld[z - 1] || z >= Stein.Spaltenanzahl && Spielfeld[z - Stein.Spaltenanzahl];
            }))
                versatz += versatz % Stein.Spaltenanzahl < Stein.Spaltenanzahl - 6 ? 1 : 6;
            // From here on the isolated cells keep this offset for every placement tested.
            for (int i = 0; i < 5; i++)
                isolBtns[i] += versatz;


            // The check after each solver run only asks whether AnzahlLoesungen is exactly 1, so a
            // cap of two is enough to tell one solution from several; the cap is set back to
            // int.MaxValue after the loop.
            MaxLoesungen = 2;
            // Counts placements with a single solution; it decides which closing message is shown.
            int eindeutigeZaehler = 0;

            // Pro Position testen, ob Eindeutigkeit der Figur bestehen bleibt
            for (int posIndex = 0; posIndex < anzPositionen; posIndex++)
            {
                // 1. Alle 5 Positionsfelder des aktuellen Kandidaten freigeben
                for (int k = 0; k < 5; k++)
                    Spielfeld[positionen[posIndex, k] - 1] = false;
                // 2. Alle 5 isolierten Buttons für den DLX-Solver blocken
                for (int i = 0; i < 5; i++)
                    Spielfeld[isolBtns[i]] = true;


                // 3. DLX-Löser ausführen
                loesung_DLX_still9();

                // 4. Nur 1 Lösung? Eindeutige Vorgabe ermittelt.
                if (AnzahlLoesungen == 1)
                {
                    // A hit does not end the loop; later placements are still tested.
                    eindeutigeZaehler++;

                    clear2();
                    // Index 0 is the only stored solution when AnzahlLoesungen is 1.
                    LoesungAnzeigen9(0); // (nur 1 Lösung vorhanden)
                    // Fülle den erkannten Stein auf den 5 gefundenen Buttons (schwarz einfärben)
                    for (int i = 0; i < 5; i++)
                    {
                        // Button controls are named "button" plus the 1-based number, so placement
                        // number 27 paints button27 while Spielfeld uses index 26; the search
                        // includes nested controls.
                        Control[] c = Controls.Find("button" + positionen[posIndex, i], true);
                        // A missing control is skipped without error.
                        if (c.Length > 0) c[0].BackColor = Color.Black;
                    }
                    // The modal box pauses the search with the placement painted; Spielfeld is
                    // restored only after it is closed.
                    MessageBox.Show("Treffer!");
                }
                // Spielfeld wieder herstellen
                for (int k = 0; k < 5; k++)
                    Spielfeld[positionen[posIndex, k] - 1] = true;
                // Isolated cells are cleared after the candidate's cells are set back; the offset
                // search ensured they were clear before, so each pass ends with Spielfeld as it
                // started, provided the candidate's five cells were set beforehand.
                for (int k = 0; k < 5; k++)
                    Spielfeld[isolBtns[k]] = false;
            }



            // Max-Lösungen zurücksetzen
            MaxLoesungen = int.MaxValue;
            // The closing message depends only on the hit count.
            if (eindeutigeZaehler == 0)
            {
                MessageBox.Show("Keine eindeutigen Vorgaben für Stein " + steinId + " gefunden.");
            }
            else
            {
                MessageBox.Show("Suche abgeschlossen. " + eindeutigeZaehler + " eindeutige Vorgabe(n) für Stein " + steinId + " gefunden.");
            }
            // clear2 runs in both branches, so the display is cleared after the last hit too.
            clear2();
        }

        /// <summary>
        /// Returns the five button numbers of loesungsstein sorted and shifted so the shape touches
        /// the first row and the first column, which lets shapes be compared wherever they lie.
        /// Numbers are treated as 1-based: row (n-1)/Spaltenanzahl, column (n-1)%Spaltenanzahl.
        /// </summary>
        public int[] remove(Stein loesungsstein)
        {
            // Only this local array is shifted; the stone's own ButtonW values are only read.
            int[] ints = new int[] { loesungsstein.ButtonW1, loesungsstein.ButtonW2, loesungsstein.ButtonW3, loesungsstein.ButtonW4, loesungsstein.ButtonW5 };
            // Sorting puts the smallest number first; both shifts below start their search from
            // ints[0].
            Array.Sort(ints);

            // ganz oben links auf der vorgabe de arrays vorne erscheinen lassen
            // Buttons im ersten feld vorne
            int moveUp = (ints[0] - 1);
            // moveUp ends as the smallest offset modulo the field size; for numbers inside the
            // field that is ints[0]-1 itself.
            for (int i = 1; i < ints.Length; i++)
            {
                if (moveUp > ((ints[i] - 1) % (Stein.Spaltenanzahl * Stein.Zeilenanzahl)))
                {
                    moveUp = ((ints[i] - 1) % (Stein.Spaltenanzahl * Stein.Zeilenanzahl));
                }
            }
            // The first shift moves the shape up one row (Spaltenanzahl cells) at a time until the
            // smallest offset falls into the first row. Example with Spaltenanzahl 5:
            // {13,14,18,19,23} gives moveUp 12 and becomes {3,4,8,9,13} after two steps.
            while (moveUp % (Stein.Zeilenanzahl * Stein.Spaltenanzahl) > (Stein.Spaltenanzahl - 1))
            {
                for (int i = 0; i < ints.Length; i++)
                {
                    ints[i] = (ints[i] - Stein.Spaltenanzahl);
                }
                moveUp -= Stein.Spaltenanzahl;
            }

            // Alle zellen und buttons weiter an den linken Rand rutschen
            int moveLeft = (ints[0] - 1);
            // moveLeft starts at ints[0]-1, a column value once the shape reaches the first row,
            // and ends as the smallest column of the five. Continuing the example above,
            // {3,4,8,9,13} gives columns 2, 3, 2, 3, 2 and moveLeft 2.
            for (int i = 1; i < ints.Length; i++)
            {
                if (moveLeft > ((ints[i] - 1) % Stein.Spaltenanzahl))
                {
                    moveLeft = ((ints[i] - 1) % Stein.Spaltenanzahl);
                }
            }
            // Each pass shifts every cell one column left, so the example becomes {1,2,6,7,11}
            // after two passes; shifting all cells alike keeps the array sorted.
            while (moveLeft % Stein.Spaltenanzahl > 0)
            {
                for (int i = 0; i < ints.Length; i++)
                {
                    ints[i] = (ints[i] - 1);
                }
                moveLeft -= 1;
            }
            // The result has a cell in column 0 and a cell in the first row.
            return ints;
        }


        /// <summary>
        /// True when both arrays hold the same values, compared after sorting both in place, so the
        /// callers' arrays come back sorted. Only the first array1.Length positions are compared,
        /// so array2 must be at least that long; every call in this document passes two arrays of
        /// five.
        /// </summary>
        public bool sindgleich(int[] array1, int[] array2)
        {

            // Stays true unless a mismatch is found; the loop stops at the first one.
            bool result = true;
            Array.Sort(array1);
            Array.Sort(array2);
            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the piece number whose table shape matches loesungsstein, or 0 when none does.
        /// The table entries are first moved into the field, the stone is normalized with remove(),
        /// and each entry's five button numbers are compared as a set with sindgleich; the first
        /// match in table order decides. The table is rebuilt on every call.
        /// </summary>
        public int reId(Stein loesungsstein)
        {
            // wird benötigt um in der Lösung die jeweilige vorgabe zu erkennen,
            //  -> Anzeige in der Lösung (überspringen der vorgabe)

            Stein Probestein = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);
            // 63 entries in piece order: piece 1 once, piece 2 twice, pieces 3 to 7 four times and
            // pieces 8 to 12 eight times; index 0 is Probestein.
            Stein[] stones = new Stein[] { Probestein,
                                    new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5), new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1),
                                    new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2), new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1),
                                    new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0), new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3),
                                    new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3), new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1),
                                    new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1), new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1),
                                    new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3), new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1),
                                    new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1), new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3),
                                    new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3), new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1),
                                    new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1), new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3),
                                    new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3), new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1),
                                    new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1), new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1),
                                    new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2), new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2),
                                    new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0), new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4),
                                    new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0), new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2),
                                    new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2), new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4),
                                    new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2), new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1),
                                    new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0), new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3),
                                    new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0), new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1),
                                    new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3), new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3),
                                    new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2), new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2),
                                    new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0), new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4),
                                    new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0), new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2),
                                    new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2), new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4),
                                    new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2), new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0),
                                    new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0), new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2),
                                    new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0), new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0),
                                    new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2), new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2),
                                    new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2), new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0),
                                    new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0), new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2),
                                    new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0), new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0),
                                    new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2), new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2)};

            // Buttonnummer aller möglichen Vorgaben
            // jeweils aufsteigend
            int[] buttonnummern;

            // Suchen des Steins an allen möglichen Plätzen im Spielfeld
            for (int i = 0; i < stones.Length; i++)
            {
                // Die Vorgabe kann theoretisch verlassen werden, dadurch ist sie nicht mehr sichtbar
                while (stones[i].IstImSpielfeld() == false)
                {
                    // Entries that start outside the field are stepped with move() until
                    // IstImSpielfeld holds; those already inside stay as they are.
                    stones[i].move();
                }
            }

            // Normalized once before the loop; sindgleich only re-sorts this already sorted array,
            // leaving its values unchanged.
            buttonnummern = remove(loesungsstein);
            for (int i = 0; i < stones.Length; i++)
            {
                int[] Sbuttonnummern;
                Sbuttonnummern = new int[] { stones[i].ButtonW1, stones[i].ButtonW2, stones[i].ButtonW3, stones[i].ButtonW4, stones[i].ButtonW5 };
                // Sbuttonnummern is sorted in place by sindgleich, so the comparison does not
                // depend on ButtonW order.
                if (sindgleich(buttonnummern, Sbuttonnummern) == true)
                {
                    return stones[i].Id;
                }
            }
            // 0 is not a piece number, so callers can tell that nothing matched.
            return 0;
        }

        // Unterprogramm zum Testen der Methodik remove()
        public void test_02()
        {
            // Visual check of remove(): builds the same 63-entry table as reId, moves every entry
            // into the field, then for each orientation of pieces 11 and 12 shows the shape after
            // sixteen moves and then its normalized form, each followed by a message box.
            Stein Probestein = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);
            Stein[] stones = new Stein[] { Probestein,
                                    new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5), new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1),
                                    new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2), new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1),
                                    new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0), new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3),
                                    new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3), new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1),
                                    new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1), new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1),
                                    new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3), new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1),
                                    new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1), new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3),
                                    new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3), new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1),
                                    new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1), new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3),
                                    new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3), new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1),
                                    new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1), new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1),
                                    new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2), new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2),
                                    new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0), new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4),
                                    new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0), new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2),
                                    new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2), new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4),
                                    new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2), new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1),
                                    new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0), new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3),
                                    new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0), new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1),
                                    new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3), new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3),
                                    new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2), new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2),
                                    new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0), new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4),
                                    new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0), new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2),
                                    new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2), new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4),
                                    new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2), new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0),
                                    new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0), new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2),
                                    new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0), new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0),
                                    new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2), new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2),
                                    new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2), new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0),
                                    new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0), new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2),
                                    new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0), new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0),
                                    new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2), new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2)};

            // Alle Steine ins Spielfeld schieben
            for (int i = 0; i < stones.Length; i++)
            {
                while (stones[i].IstImSpielfeld() == false)
                {
                    stones[i].move();
                }
            }

            // Testparameter: Steine 11 und 12 in allen Orientierungen
            Stein probestein1;
            // Indices 47 to 54 are the eight entries of piece 11 and 55 to 62 those of piece 12.
            foreach (Stein probeStein in new Stein[] { stones[47], stones[48], stones[49],
        stones[50], stones[51],
        stones[52], stones[53],
        stones[54], stones[55], stones[56],
        stones[57], stones[58], stones[59],
        stones[60], stones[61],
        stones[62] })
            {
                probestein1 = probeStein.copy();

                // Sixteen move() steps are applied to probestein1 before it is shown and
                // normalized.
                for (int i = 0; i < 16; i++)
                {
                    probestein1.move();
                }
                clear();
                // ButtonW1 is passed with value 2 and the other four with 1; after remove() all
                // five use 2.
                anzeige(2, probestein1.ButtonW1);
                anzeige(1, probestein1.ButtonW2);
                anzeige(1, probestein1.ButtonW3);
                anzeige(1, probestein1.ButtonW4);
                anzeige(1, probestein1.ButtonW5);
                // The box holds the display until closed, so each shape can be seen before the
                // next step.
                MessageBox.Show("Anzeige probestein");

                int[] removearray;
                // remove() only reads probestein1, so the displayed stone and the normalized
                // numbers can be compared.
                removearray = remove(probestein1);

                clear();
                // The normalized array is sorted, so removearray[0] is its smallest button number,
                // not necessarily the cell shown first above.
                anzeige(2, removearray[0]);
                anzeige(2, removearray[1]);
                anzeige(2, removearray[2]);
                anzeige(2, removearray[3]);
                anzeige(2, removearray[4]);
                MessageBox.Show("Anzeige removearray");

            }
        }

    }



}
