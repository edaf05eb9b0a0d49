/*
 * Finds and shows tilings of a 45-cell figure that use nine different five-cell piece types chosen
 * from twelve, and compares stored solutions. LoesungErrechnen9, or the silent loesung_DLX_still9,
 * first calls nueberk9 to list every choice of nine of the twelve types. For each choice,
 * sortstring maps the types to constraint columns, matrixErzeugen9 builds a 0/1 exact-cover matrix
 * of all placements, knotenErzeugen9 turns it into linked nodes, and solve9 searches those nodes
 * in dancing-links style. LoesungSpeichern9 writes each full cover into Loesung9, and
 * LoesungAnzeigen9 draws it. Form fields such as bin, sortId, Matrix, AnzahlZeilen, the button
 * mappings, Header, LoesungenNode and i1 carry state between these steps, so the steps must run in
 * that order for each choice.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Pentomino2D
{
    partial class frmMain
    {
        /// <summary>
        /// Two pieces count as equal when they cover the same five button numbers in any order; Id
        /// is not compared. Sorting both arrays lets one index-by-index pass decide. For example,
        /// cells 7,3,8,2,13 and 2,3,7,8,13 both sort to 2,3,7,8,13 and match.
        /// </summary>
        public bool SteineGleich(Stein Stein1, Stein Stein2)
        {
            bool IstGleich = false;
            int[] Steinnummer1 = new int[5];
            int[] Steinnummer2 = new int[5];

            Steinnummer1[0] = Stein1.ButtonW1;
            Steinnummer1[1] = Stein1.ButtonW2;
            Steinnummer1[2] = Stein1.ButtonW3;
            Steinnummer1[3] = Stein1.ButtonW4;
            Steinnummer1[4] = Stein1.ButtonW5;

            Steinnummer2[0] = Stein2.ButtonW1;
            Steinnummer2[1] = Stein2.ButtonW2;
            Steinnummer2[2] = Stein2.ButtonW3;
            Steinnummer2[3] = Stein2.ButtonW4;
            Steinnummer2[4] = Stein2.ButtonW5;

            Array.Sort(Steinnummer1);
            Array.Sort(Steinnummer2);

            // Returns false at the first position where the sorted numbers differ.
            for (var i = 0; i < 5; i++)
            {
                if (Steinnummer1[i] != Steinnummer2[i])
                    return IstGleich;
            }
            IstGleich = true;

            return IstGleich;
        }

        /// <summary>
        /// Compares two solutions slot by slot: Stein1 with Stein1, Stein2 with Stein2, and so on.
        /// It never looks for a matching piece in another slot, so the same tiling stored in a
        /// different slot order counts as different.
        /// </summary>
        public bool LoesungenGleich(EineLoesung Loesung1, EineLoesung Loesung2)
        {
            bool IstGleich = false;
            Stein[] Steine1 = new Stein[13];
            Stein[] Steine2 = new Stein[13];

            Steine1[0] = Loesung1.Stein1;
            Steine1[1] = Loesung1.Stein2;
            Steine1[2] = Loesung1.Stein3;
            Steine1[3] = Loesung1.Stein4;
            Steine1[4] = Loesung1.Stein5;
            Steine1[5] = Loesung1.Stein6;
            Steine1[6] = Loesung1.Stein7;
            Steine1[7] = Loesung1.Stein8;
            Steine1[8] = Loesung1.Stein9;
            Steine1[9] = Loesung1.Stein10;
            Steine1[10] = Loesung1.Stein11;
            Steine1[11] = Loesung1.Stein12;
            Steine1[12] = Loesung1.Stein13;

            Steine2[0] = Loesung2.Stein1;
            Steine2[1] = Loesung2.Stein2;
            Steine2[2] = Loesung2.Stein3;
            Steine2[3] = Loesung2.Stein4;
            Steine2[4] = Loesung2.Stein5;
            Steine2[5] = Loesung2.Stein6;
            Steine2[6] = Loesung2.Stein7;
            Steine2[7] = Loesung2.Stein8;
            Steine2[8] = Loesung2.Stein9;
            Steine2[9] = Loesung2.Stein10;
            Steine2[10] = Loesung2.Stein11;
            Steine2[11] = Loesung2.Stein12;
            Steine2[12] = Loesung2.Stein13;

            for (var i = 0; i < 12; i++)
            {
                if (!SteineGleich(Steine1[i], Steine2[i]))
                    return IstGleich;
            }
            IstGleich = true;

            return IstGleich;
        }

        public void DoppelteLoesungen()
        {
            // Checks each pair i < j once, so n solutions cost n(n-1)/2 comparisons, for example
            // 45 for 10. Each identical pair opens its own message box before the closing one.
            for (var i = 0; i < AnzahlLoesungen; i++)
                for (var j = i + 1; j < AnzahlLoesungen; j++)
                    if (LoesungenGleich(Loesung[i], Loesung[j]))
                        MessageBox.Show("Gleiche Lösungen: " + i.ToString() + "    " + j.ToString());

            MessageBox.Show("Fertig");
        }

        /// <summary>
        /// For each of seven transformations, counts how many later solutions equal a transformed
        /// earlier solution, and reports that count in its own message box. Only j &gt; i is
        /// checked, so each pair is counted from its earlier member.
        /// </summary>
        public void DoppelteLoesungenSymmetrie()
        {
            EineLoesung tmpLoesung;
            int z = 0;
            for (var i = 0; i < AnzahlLoesungen; i++)
            {
                // The transformation is applied to the result of Loesung[i].copy(), not to
                // Loesung[i] itself.
                tmpLoesung = Loesung[i].copy();
                FigurSpiegeln_X(tmpLoesung);

                for (var j = i + 1; j < AnzahlLoesungen; j++)
                {
                    if (LoesungenGleich(Loesung[j], tmpLoesung))
                        z++;
                }
            }
            MessageBox.Show("Doppelte Lösung Spiegelung X:" + z.ToString());

            // z is reset before each transformation, so each message shows the count for that pass
            // alone.
            z = 0;
            for (var i = 0; i < AnzahlLoesungen; i++)
            {
                tmpLoesung = Loesung[i].copy();
                FigurSpiegeln_Y(tmpLoesung);
                for (var j = i + 1; j < AnzahlLoesungen; j++)
                {
                    if (LoesungenGleich(Loesung[j], tmpLoesung))
                        z++;
                }
            }
            MessageBox.Show("Anzahl doppelter Lösungen Y: " + z.ToString());

            z = 0;
            for (var i = 0; i < AnzahlLoesungen; i++)
            {
                tmpLoesung = Loesung[i].copy();
                FigurDrehen_90(tmpLoesung);
                for (var j = i + 1; j < AnzahlLoesungen; j++)
                {
                    if (LoesungenGleich(Loesung[j], tmpLoesung))
                        z++;
                }
            }
            MessageBox.Show("Anzahl doppelter Lösungen Drehung 90°: " + z.ToString());

            z = 0;
            for (var i = 0; i < AnzahlLoesungen; i++)
            {
                tmpLoesung = Loesung[i].copy();
                FigurDrehen_180(tmpLoesung);
                for (var j = i + 1; j < AnzahlLoesungen; j++)
                {
                    if (LoesungenGleich(Loesung[j], tmpLoesung))
                        z++;
                }
            }
            MessageBox.Show("Anzahl doppelter Lösungen Drehung 180°: " + z.ToString());

            z = 0;
            for (var i = 0; i < AnzahlLoesungen; i++)
            {
                tmpLoesung = Loesung[i].copy();
                FigurDrehen_270(tmpLoesung);
                for (var j = i + 1; j < AnzahlLoesungen; j++)
                {
                    if (LoesungenGleich(Loesung[j], tmpLoesung))
                        z++;
                }
            }
            MessageBox.Show("Anzahl doppelter Lösungen Drehung 270°: " + z.ToString());

            z = 0;
            for (var i = 0; i < AnzahlLoesungen; i++)
            {
                tmpLoesung = Loesung[i].copy();
                FigurDiagonalLuro(tmpLoesung);
                for (var j = i + 1; j < AnzahlLoesungen; j++)
                {
                    if (LoesungenGleich(Loesung[j], tmpLoesung))
                        z++;
                }
            }
            MessageBox.Show("Anzahl doppelter Lösungen Diagonal Luro: " + z.ToString());

            z = 0;
            for (var i = 0; i < AnzahlLoesungen; i++)
            {
                tmpLoesung = Loesung[i].copy();
                FigurDiagonalLoru(tmpLoesung);
                for (var j = i + 1; j < AnzahlLoesungen; j++)
                {
                    if (LoesungenGleich(Loesung[j], tmpLoesung))
                        z++;
                }
            }
            MessageBox.Show("Anzahl doppelter Lösungen Diagonal Loru: " + z.ToString());
        }

        /// <summary>
        /// Numbers the '1' positions of bin[i] from left to right as 1, 2, 3 and so on, and leaves
        /// 0 at each '0' position. For "000111111111", sortId becomes 0,0,0,1,2,...,9. The type at
        /// position 3 then gets column 0 in matrixErzeugen9, and the type at position 11 gets
        /// column 8.
        /// </summary>
        public int[] sortstring(int i)
        {
            int[] sortId = new int[12];
            int j = 1;
            for (var k = 0; k < 12; k++)
                if (bin[i][k] == '1')
                {
                    sortId[k] = j;
                    j++;
                }

            return sortId;
        }

        /// <summary>
        /// Draws a Loesung9 entry only when exactly 45 fields are set, which is nine pieces of five
        /// cells. For any other count nothing is drawn.
        /// </summary>
        public void angezeigteLoesung(int nr)
        {
            if (AnzahlGesetzterFelder == 45)
                LoesungAnzeigen9(nr);
        }

        /// <summary>
        /// The Id of these pieces holds the column rank 1 to 9 written by LoesungSpeichern9. The
        /// color index passed to anzeige is whatever reId returns for the piece. Each of the nine
        /// slots colors its five buttons.
        /// </summary>
        public void LoesungAnzeigen9(int nummer)
        {
            anzeige(reId(Loesung9[nummer].Stein1), Loesung9[nummer].Stein1.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein1), Loesung9[nummer].Stein1.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein1), Loesung9[nummer].Stein1.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein1), Loesung9[nummer].Stein1.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein1), Loesung9[nummer].Stein1.ButtonW5);

            anzeige(reId(Loesung9[nummer].Stein2), Loesung9[nummer].Stein2.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein2), Loesung9[nummer].Stein2.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein2), Loesung9[nummer].Stein2.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein2), Loesung9[nummer].Stein2.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein2), Loesung9[nummer].Stein2.ButtonW5);

            anzeige(reId(Loesung9[nummer].Stein3), Loesung9[nummer].Stein3.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein3), Loesung9[nummer].Stein3.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein3), Loesung9[nummer].Stein3.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein3), Loesung9[nummer].Stein3.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein3), Loesung9[nummer].Stein3.ButtonW5);

            anzeige(reId(Loesung9[nummer].Stein4), Loesung9[nummer].Stein4.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein4), Loesung9[nummer].Stein4.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein4), Loesung9[nummer].Stein4.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein4), Loesung9[nummer].Stein4.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein4), Loesung9[nummer].Stein4.ButtonW5);

            anzeige(reId(Loesung9[nummer].Stein5), Loesung9[nummer].Stein5.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein5), Loesung9[nummer].Stein5.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein5), Loesung9[nummer].Stein5.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein5), Loesung9[nummer].Stein5.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein5), Loesung9[nummer].Stein5.ButtonW5);

            anzeige(reId(Loesung9[nummer].Stein6), Loesung9[nummer].Stein6.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein6), Loesung9[nummer].Stein6.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein6), Loesung9[nummer].Stein6.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein6), Loesung9[nummer].Stein6.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein6), Loesung9[nummer].Stein6.ButtonW5);

            anzeige(reId(Loesung9[nummer].Stein7), Loesung9[nummer].Stein7.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein7), Loesung9[nummer].Stein7.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein7), Loesung9[nummer].Stein7.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein7), Loesung9[nummer].Stein7.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein7), Loesung9[nummer].Stein7.ButtonW5);

            anzeige(reId(Loesung9[nummer].Stein8), Loesung9[nummer].Stein8.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein8), Loesung9[nummer].Stein8.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein8), Loesung9[nummer].Stein8.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein8), Loesung9[nummer].Stein8.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein8), Loesung9[nummer].Stein8.ButtonW5);

            anzeige(reId(Loesung9[nummer].Stein9), Loesung9[nummer].Stein9.ButtonW1);
            anzeige(reId(Loesung9[nummer].Stein9), Loesung9[nummer].Stein9.ButtonW2);
            anzeige(reId(Loesung9[nummer].Stein9), Loesung9[nummer].Stein9.ButtonW3);
            anzeige(reId(Loesung9[nummer].Stein9), Loesung9[nummer].Stein9.ButtonW4);
            anzeige(reId(Loesung9[nummer].Stein9), Loesung9[nummer].Stein9.ButtonW5);
        }

        /// <summary>
        /// Zeigt eine Lösung mit 12 oder 13 Steinen, jeden Stein in der Farbe seiner Id; Stein13
        /// nur, wenn er einen Stein enthält.
        /// </summary>
        public void LoesungAnzeigen(int nummer)
        {
            // Gathers all thirteen slots so one loop can handle them.
            Stein[] Steine = { Loesung[nummer].Stein1, Loesung[nummer].Stein2, Loesung[nummer].Stein3, Loesung[nummer].Stein4,
                Loesung[nummer].Stein5, Loesung[nummer].Stein6, Loesung[nummer].Stein7, Loesung[nummer].Stein8, Loesung[nummer].Stein9,
                Loesung[nummer].Stein10, Loesung[nummer].Stein11, Loesung[nummer].Stein12, Loesung[nummer].Stein13 };
            foreach (Stein stein in Steine)
            {
                // The Id test applies to every slot, not only Stein13, so any slot with Id 0 keeps
                // its current button colors.
                if (stein.Id != 0)
                {
                    anzeige(stein.Id, stein.ButtonW1);
                    anzeige(stein.Id, stein.ButtonW2);
                    anzeige(stein.Id, stein.ButtonW3);
                    anzeige(stein.Id, stein.ButtonW4);
                    anzeige(stein.Id, stein.ButtonW5);
                }
            }
        }

        /// <summary>
        /// Färbt den Button mit der 1-basierten Nummer button in der Farbe des Steins id; Id 0 ist
        /// ein Stein, den reId nicht erkannt hat.
        /// </summary>
        public void anzeige(int id, int button)
        {
            // Fourteen colors make ids 0 to 13 valid indices. button is 1-based: button 1 colors
            // Spielfeldbuttons[0]. The array is rebuilt on every call.
            Color[] Steinfarben = { Color.Khaki, Color.Red, Color.Orange, Color.Gold, Color.LimeGreen, Color.DarkGreen, Color.Cyan,
                Color.RoyalBlue, Color.Magenta, Color.Purple, Color.SaddleBrown, Color.HotPink, Color.Olive, Color.Teal };
            Spielfeldbuttons[button - 1].BackColor = Steinfarben[id];
        }

        /// <summary>
        /// Fills bin with the 220 = C(12,9) strings in increasing numeric order. The first is 511,
        /// "111111111", which is padded to "000111111111". Character k of a string selects piece
        /// type k+1 in matrixErzeugen9.
        /// </summary>
        private void nueberk9() //Nimmt alle Bit-Zeichenketten mit 12 Bit und mit 9 Einsen.
        {
            // The size 220 must equal the number of 12-bit values with nine ones. It has to change
            // together with the 9 and the 4096 below.
            bin = new string[220];
            var j = 0;
            var tempbin = new string[4096];
            for (var i = 0; i < 4096; i++)
            {
                // Base-2 conversion gives no leading zeros, so values below 2048 stay shorter than
                // twelve characters until the padding loop runs.
                tempbin[i] = Convert.ToString(i, 2);
            }

            for (var i = 0; i < tempbin.Length; i++)
            {
                if (tempbin[i].Count(c => c == '1') == 9)
                {
                    bin[j] = tempbin[i];
                    j++;
                }
            }

            // Prepending zeros keeps the most significant bit at index 0, so index k refers to the
            // same piece type in every string.
            for (var i = 0; i < bin.Length; i++)
            {
                while (bin[i].Length < 12)
                {
                    bin[i] = "0" + bin[i];
                }
            }
        }

        /// <summary>
        /// Builds a two-way mapping between the first 45 set board cells and compact indices 0 to
        /// 44. Buttonnummern[i] holds the 0-based board index, and ButtonnummernReverse[j] holds
        /// the compact index. Cells outside the figure keep 0 in the reverse table.
        /// Stein.Buttonanzahl must be at least Zeilenanzahl * Spaltenanzahl, or the reverse write
        /// goes out of range.
        /// </summary>
        public void ButtonnummernUmrechnen9()
        {
            Buttonnummern = new int[45];
            ButtonnummernReverse = new int[Stein.Buttonanzahl];

            int i = 0;
            for (var j = 0; j < Stein.Zeilenanzahl * Stein.Spaltenanzahl; j++)
            {
                // i stops advancing at 45, so any later set cells get no mapping.
                if (Spielfeld[j] && i < 45)
                {
                    Buttonnummern[i] = j;
                    ButtonnummernReverse[j] = i;
                    i = i + 1;
                }
            }
        }

        /// <summary>
        /// Builds the exact-cover matrix for the choice bin[binzaehler]. Each row is one accepted
        /// placement of one construction. It has a 1 in column sortId[Id-1]-1 (0 to 8, the piece
        /// type) and 1s in columns 9 to 53 for its five cells. sortId must already be computed for
        /// the same binzaehler, which both callers do just before this call.
        /// </summary>
        public void matrixErzeugen9(int binzaehler)
        {
            // Refreshes the cell mappings that the column formula below reads.
            ButtonnummernUmrechnen9();

            // Ids 1 to 12 appear with 1, 2, 4, 4, 4, 4, 4, 8, 8, 8, 8, 8 constructions, 63 in all.
            // The blocks below add every construction of each selected Id.
            Stein stein1 = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);
            Stein stein2 = new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5);
            Stein stein3 = new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1);
            Stein stein4 = new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2);
            Stein stein5 = new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1);
            Stein stein6 = new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0);
            Stein stein7 = new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3);
            Stein stein8 = new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3);
            Stein stein9 = new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1);
            Stein stein10 = new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1);
            Stein stein11 = new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1);
            Stein stein12 = new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3);
            Stein stein13 = new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1);
            Stein stein14 = new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1);
            Stein stein15 = new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3);
            Stein stein16 = new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3);
            Stein stein17 = new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1);
            Stein stein18 = new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1);
            Stein stein19 = new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3);
            Stein stein20 = new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3);
            Stein stein21 = new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1);
            Stein stein22 = new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1);
            Stein stein23 = new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1);
            Stein stein24 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2);
            Stein stein25 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2);
            Stein stein26 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0);
            Stein stein27 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4);
            Stein stein28 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0);
            Stein stein29 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2);
            Stein stein30 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2);
            Stein stein31 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4);
            Stein stein32 = new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2);
            Stein stein33 = new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1);
            Stein stein34 = new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0);
            Stein stein35 = new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3);
            Stein stein36 = new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0);
            Stein stein37 = new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1);
            Stein stein38 = new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3);
            Stein stein39 = new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3);
            Stein stein40 = new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2);
            Stein stein41 = new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2);
            Stein stein42 = new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0);
            Stein stein43 = new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4);
            Stein stein44 = new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0);
            Stein stein45 = new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2);
            Stein stein46 = new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2);
            Stein stein47 = new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4);
            Stein stein48 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2);
            Stein stein49 = new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0);
            Stein stein50 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0);
            Stein stein51 = new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2);
            Stein stein52 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0);
            Stein stein53 = new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0);
            Stein stein54 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2);
            Stein stein55 = new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2);
            Stein stein56 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2);
            Stein stein57 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0);
            Stein stein58 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0);
            Stein stein59 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2);
            Stein stein60 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0);
            Stein stein61 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0);
            Stein stein62 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2);
            Stein stein63 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2);

            // The row count restarts for each choice because Matrix is reallocated zeroed. Columns
            // 0 to 8 are the piece types and columns 9 to 53 are the cells.
            AnzahlZeilen = 0;
            Matrix = new int[10000, 54];
            // 200 slots exceed the 56 a choice can reach: the five Ids with eight constructions
            // give 40, plus four Ids with four give 16.
            Stein[] Steine = new Stein[200];
            int gefunden = 0;

            // Character k selects Id k+1. For example, with "000111111111" the blocks for Ids 4 to
            // 12 run, and gefunden ends at 4*4 + 8*5 = 56.
            if (bin[binzaehler][0] == '1')
            {
                Steine[gefunden] = stein1;
                gefunden++;
            }


            if (bin[binzaehler][1] == '1')
            {
                Steine[gefunden] = stein2;
                gefunden++;
                Steine[gefunden] = stein3;
                gefunden++;
            }

            if (bin[binzaehler][2] == '1')
            {
                Steine[gefunden] = stein4;
                gefunden++;
                Steine[gefunden] = stein5;
                gefunden++;
                Steine[gefunden] = stein6;
                gefunden++;
                Steine[gefunden] = stein7;
                gefunden++;
            }

            if (bin[binzaehler][3] == '1')
            {
                Steine[gefunden] = stein8;
                gefunden++;
                Steine[gefunden] = stein9;
                gefunden++;
                Steine[gefunden] = stein10;
                gefunden++;
                Steine[gefunden] = stein11;
                gefunden++;
            }

            if (bin[binzaehler][4] == '1')
            {
                Steine[gefunden] = stein12;
                gefunden++;
                Steine[gefunden] = stein13;
                gefunden++;
                Steine[gefunden] = stein14;
                gefunden++;
                Steine[gefunden] = stein15;
                gefunden++;
            }

            if (bin[binzaehler][5] == '1')
            {
                Steine[gefunden] = stein16;
                gefunden++;
                Steine[gefunden] = stein17;
                gefunden++;
                Steine[gefunden] = stein18;
                gefunden++;
                Steine[gefunden] = stein19;
                gefunden++;
            }

            if (bin[binzaehler][6] == '1')
            {
                Steine[gefunden] = stein20;
                gefunden++;
                Steine[gefunden] = stein21;
                gefunden++;
                Steine[gefunden] = stein22;
                gefunden++;
                Steine[gefunden] = stein23;
                gefunden++;
            }

            if (bin[binzaehler][7] == '1')
            {
                Steine[gefunden] = stein24;
                gefunden++;
                Steine[gefunden] = stein25;
                gefunden++;
                Steine[gefunden] = stein26;
                gefunden++;
                Steine[gefunden] = stein27;
                gefunden++;
                Steine[gefunden] = stein28;
                gefunden++;
                Steine[gefunden] = stein29;
                gefunden++;
                Steine[gefunden] = stein30;
                gefunden++;
                Steine[gefunden] = stein31;
                gefunden++;
            }

            if (bin[binzaehler][8] == '1')
            {
                Steine[gefunden] = stein32;
                gefunden++;
                Steine[gefunden] = stein33;
                gefunden++;
                Steine[gefunden] = stein34;
                gefunden++;
                Steine[gefunden] = stein35;
                gefunden++;
                Steine[gefunden] = stein36;
                gefunden++;
                Steine[gefunden] = stein37;
                gefunden++;
                Steine[gefunden] = stein38;
                gefunden++;
                Steine[gefunden] = stein39;
                gefunden++;
            }

            if (bin[binzaehler][9] == '1')
            {
                Steine[gefunden] = stein40;
                gefunden++;
                Steine[gefunden] = stein41;
                gefunden++;
                Steine[gefunden] = stein42;
                gefunden++;
                Steine[gefunden] = stein43;
                gefunden++;
                Steine[gefunden] = stein44;
                gefunden++;
                Steine[gefunden] = stein45;
                gefunden++;
                Steine[gefunden] = stein46;
                gefunden++;
                Steine[gefunden] = stein47;
                gefunden++;
            }

            if (bin[binzaehler][10] == '1')
            {
                Steine[gefunden] = stein48;
                gefunden++;
                Steine[gefunden] = stein49;
                gefunden++;
                Steine[gefunden] = stein50;
                gefunden++;
                Steine[gefunden] = stein51;
                gefunden++;
                Steine[gefunden] = stein52;
                gefunden++;
                Steine[gefunden] = stein53;
                gefunden++;
                Steine[gefunden] = stein54;
                gefunden++;
                Steine[gefunden] = stein55;
                gefunden++;
            }

            if (bin[binzaehler][11] == '1')
            {
                Steine[gefunden] = stein56;
                gefunden++;
                Steine[gefunden] = stein57;
                gefunden++;
                Steine[gefunden] = stein58;
                gefunden++;
                Steine[gefunden] = stein59;
                gefunden++;
                Steine[gefunden] = stein60;
                gefunden++;
                Steine[gefunden] = stein61;
                gefunden++;
                Steine[gefunden] = stein62;
                gefunden++;
                Steine[gefunden] = stein63;
                gefunden++;
            }


            // Each construction is tested Spaltenanzahl*Zeilenanzahl times. move is called after
            // every test, whether or not the placement was accepted.
            for (var j = 0; j < gefunden; j++)
            {
                for (var k = 1; k <= Stein.Spaltenanzahl * Stein.Zeilenanzahl; k++)
                {
                    if (Steine[j].IstImSpielfeld() && SteinIstInFigur(Steine[j]))
                    {


                        // Example: under "000111111111", a piece with Id 4 has sortId[3] = 1, so
                        // its type column is 0. A piece covering button 13 has board index 12; if
                        // that was the sixth set cell, its column is 5 + 9 = 14.
                        Matrix[AnzahlZeilen, sortId[Steine[j].Id - 1] - 1] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[Steine[j].ButtonW1 - 1] + 9] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[Steine[j].ButtonW2 - 1] + 9] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[Steine[j].ButtonW3 - 1] + 9] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[Steine[j].ButtonW4 - 1] + 9] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[Steine[j].ButtonW5 - 1] + 9] = 1;

                        AnzahlZeilen++;
                    }
                    Steine[j].move();
                }
            }
        }

        /// <summary>
        /// Turns Matrix into dancing-links nodes. Header[0] is the root, and Header[1] to
        /// Header[54] head matrix columns 0 to 53 in one circular left/right ring. For each matrix
        /// row, one node is appended under each column that holds a 1, and that row's nodes are
        /// linked into their own circular ring.
        /// </summary>
        public void knotenErzeugen9()
        {
            Header = new Node[55];
            Node[] tmpHeader = new Node[54];

            for (var j = 0; j < 55; j++)
            {
                Header[j] = new Node();
                // solve9 looks columns up as Header[node.col], and matrix column j belongs to
                // Header[j+1].
                Header[j].col = j;
            }
            // Closing the ring from 54 back to 0 lets solve9 detect an empty ring with
            // Header[0].right == Header[0].
            Header[0].left = Header[54];
            Header[54].right = Header[0];

            for (var i = 0; i < 54; i++)
            {
                Header[i].right = Header[i + 1];
                Header[i + 1].left = Header[i];
            }

            // tmpHeader[i] tracks the lowest node so far in column i+1. Each insertbottom then
            // appends below it, and nodes stack in matrix row order.
            for (var i = 0; i < 54; i++)
            {
                tmpHeader[i] = Header[i + 1];
            }

            for (var i = 0; i < AnzahlZeilen; i++)
            {
                var k = 0;
                // Six slots are needed because matrixErzeugen9 sets one type column and five cell
                // columns in every row.
                Node[] tmpNode = new Node[6];
                for (var j = 0; j < 54; j++)
                {
                    if (Matrix[i, j] == 1)
                    {
                        tmpHeader[j].insertbottom();
                        tmpHeader[j] = tmpHeader[j].bottom;
                        // row stores the matrix row index, so LoesungSpeichern9 can read the piece
                        // back from Matrix.
                        tmpHeader[j].row = i;
                        tmpNode[k] = tmpHeader[j];
                        k++;
                        // The header's row field is used here as a count of nodes in the column,
                        // which GetShortestColumn compares.
                        Header[j + 1].row++;
                    }
                }

                // Links nodes 0 to 5 into a circle in column order, so the type node comes first
                // and the cell nodes follow. This relies on all six slots being filled.
                for (var m = 0; m < 5; m++)
                {
                    tmpNode[m].right = tmpNode[m + 1];
                    tmpNode[m + 1].left = tmpNode[m];
                    tmpNode[0].left = tmpNode[5];
                    tmpNode[5].right = tmpNode[0];
                }
            }
        }

        /// <summary>
        /// Recursive exact-cover search. Each level covers the column chosen by GetShortestColumn
        /// and tries each row under it in turn. The row node is stored in LoesungenNode[i1], every
        /// other column of that row is covered walking right, and the call recurses. Those columns
        /// are then restored walking left, in reverse order, so the links return exactly to their
        /// prior state.
        /// </summary>
        public void solve9()
        {
            // Once MaxLoesungen is reached, every further call returns at once, including calls
            // for later piece-type choices.
            if (AnzahlLoesungen >= MaxLoesungen)
                return; // Abbruch

            // Every row covers one of the nine type columns, so a full cover always uses nine
            // rows, one for each slot of LoesungenNode.
            if (Header[0].right == Header[0])
            {
                LoesungSpeichern9(AnzahlLoesungen);
                AnzahlLoesungen++;
                lblLoesungenGefunden.Text = AnzahlLoesungen.ToString();
                // DoEvents lets the STOP button click run during the search. GetShortestColumn
                // then reads Stopp and returns 0, so the recursion unwinds.
                Application.DoEvents(); //Damit während der Berechnung andere Tasten (Abbrechen) gedrückt werden können!
            }

            // A result of 0 names the root rather than a column, so this level returns without
            // branching.
            if (GetShortestColumn(Header[0]) != 0)
            {
                Node tmpColumn;
                tmpColumn = Header[GetShortestColumn(Header[0])];
                tmpColumn.remove(Header);

                Node tmpNextRow;
                tmpNextRow = tmpColumn.bottom;
                while (tmpNextRow != tmpColumn)
                {
                    // i1 is the current depth, shared across all levels. It rises before the
                    // recursion and falls after the row is undone, so LoesungenNode[0..i1-1]
                    // always holds the rows on the current path.
                    LoesungenNode[i1] = tmpNextRow;
                    i1++;
                    for (var tmpNext = tmpNextRow.right; tmpNext != tmpNextRow; tmpNext = tmpNext.right)
                    {
                        Header[tmpNext.col].remove(Header);
                    }
                    solve9();
                    // On reaching the limit, the column chosen at this level is restored and the
                    // search leaves this level.
                    if (AnzahlLoesungen >= MaxLoesungen)
                    {
                        tmpColumn.restore(Header);
                        return; // Abbruch
                    }

                    for (var tmpBack = tmpNextRow.left; tmpBack != tmpNextRow; tmpBack = tmpBack.left)
                    {
                        Header[tmpBack.col].restore(Header);
                    }
                    // The next candidate is the row below in the same column.
                    tmpNextRow = tmpNextRow.bottom;
                    i1--;
                }
                tmpColumn.restore(Header);
            }
        }

        /// <summary>
        /// Rebuilds nine pieces from the rows in LoesungenNode. For each row, the set column among
        /// 0 to 8 gives Id = column + 1. That is the rank of the type within the current choice,
        /// not the type number from matrixErzeugen9. The set columns 9 to 53 give five 1-based
        /// button numbers through Buttonnummern, in increasing compact order. Each type column is
        /// covered once per solution, so each slot Stein1 to Stein9 is written once.
        /// </summary>
        public void LoesungSpeichern9(int loesungsnummer)
        {
            int[] BKnummer = new int[5];

            Stein tmpStein1 = new Stein();
            Stein tmpStein2 = new Stein();
            Stein tmpStein3 = new Stein();
            Stein tmpStein4 = new Stein();
            Stein tmpStein5 = new Stein();
            Stein tmpStein6 = new Stein();
            Stein tmpStein7 = new Stein();
            Stein tmpStein8 = new Stein();
            Stein tmpStein9 = new Stein();

            // Starts the entry with nine default pieces, which the switch below replaces.
            Loesung9[loesungsnummer] = new EineLoesung9(tmpStein1, tmpStein2, tmpStein3, tmpStein4, tmpStein5, tmpStein6, tmpStein7, tmpStein8, tmpStein9);

            for (var l = 0; l < 9; l++)
            {
                Stein tmpStein = new Stein();
                var t = 0;
                for (var k = 0; k < 9; k++)
                {
                    if (Matrix[LoesungenNode[l].row, k] == 1)
                    {
                        tmpStein.Id = k + 1;
                    }
                }

                for (var i = 9; i < 54; i++)
                {
                    if (Matrix[LoesungenNode[l].row, i] == 1)
                    {
                        // Example: set column 14 is compact cell 5, and if Buttonnummern[5] is 12
                        // the stored button is 13.
                        BKnummer[t] = Buttonnummern[i - 9] + 1;
                        t++;
                    }
                }

                // BKnummer is shared across the nine rows, but every row has exactly five cell
                // ones, so all five entries are overwritten each time.
                tmpStein.ButtonW1 = BKnummer[0];
                tmpStein.ButtonW2 = BKnummer[1];
                tmpStein.ButtonW3 = BKnummer[2];
                tmpStein.ButtonW4 = BKnummer[3];
                tmpStein.ButtonW5 = BKnummer[4];

                switch (tmpStein.Id)
                {
                    case 1:
                        Loesung9[loesungsnummer].Stein1 = tmpStein.copy();
                        break;
                    case 2:
                        Loesung9[loesungsnummer].Stein2 = tmpStein.copy();
                        break;
                    case 3:
                        Loesung9[loesungsnummer].Stein3 = tmpStein.copy();
                        break;
                    case 4:
                        Loesung9[loesungsnummer].Stein4 = tmpStein.copy();
                        break;
                    case 5:
                        Loesung9[loesungsnummer].Stein5 = tmpStein.copy();
                        break;
                    case 6:
                        Loesung9[loesungsnummer].Stein6 = tmpStein.copy();
                        break;
                    case 7:
                        Loesung9[loesungsnummer].Stein7 = tmpStein.copy();
                        break;
                    case 8:
                        Loesung9[loesungsnummer].Stein8 = tmpStein.copy();
                        break;
                    case 9:
                        Loesung9[loesungsnummer].Stein9 = tmpStein.copy();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs the full search with UI feedback. It shows a yellow STOP button, tries all 220
        /// piece-type choices in bin order, then shows the first solution, enables paging, or
        /// reports that none exists. Solutions from all choices accumulate in Loesung9 under one
        /// AnzahlLoesungen counter.
        /// </summary>
        public void LoesungErrechnen9()
        {
            // The search depth, the displayed index k and the counter persist between runs, so
            // they are reset first.
            i1 = 0;
            btnLoesung.BackColor = Color.Yellow;
            LoesenIstFertig = false;
            btnVor.Visible = false;
            btnZurueck.Visible = false;
            AnzahlLoesungen = 0;
            k = 0;
            btnLoesung.Text = "STOP";

            // Nine slots, one for each row of a full cover.
            LoesungenNode = new Node[9];

            nueberk9();

            // For each choice the order is fixed: sortstring before matrixErzeugen9 (which reads
            // sortId), then knotenErzeugen9 (which reads Matrix and AnzahlZeilen), then solve9
            // (which reads Header).
            for (var i = 0; i < bin.Length; i++)
            {
                sortId = sortstring(i);
                matrixErzeugen9(i);
                knotenErzeugen9();
                solve9();
                // Stopp can be set while DoEvents runs inside solve9. Breaking here skips the
                // remaining choices.
                if (Stopp)
                    break;
            }
            if (Stopp)
            {
                Stopp = false;
                btnLoesung.Text = "START";
            }

            btnLoesung.BackColor = Color.Green;

            // k was reset to 0, so the label reads "Lösung 1 von N". angezeigteLoesung(0) draws
            // only if 45 fields are set.
            if (AnzahlLoesungen == 1)
            {
                angezeigteLoesung(0);
                lblLoesungenGefunden.Visible = true;
                lblLoesungenGefunden.Text = "Lösung " + (k + 1) + " von " + AnzahlLoesungen;
            }
            else if (AnzahlLoesungen > 1)
            {
                // The paging buttons appear only when there are two or more solutions.
                btnVor.Visible = true;
                btnZurueck.Visible = true;
                lblLoesungenGefunden.Visible = true;
                angezeigteLoesung(0);
                lblLoesungenGefunden.Text = "Lösung " + (k + 1) + " von " + (AnzahlLoesungen);
            }
            else // (AnzahlLoesungen == 0)
            {
                lblLoesungenGefunden.Visible = true;
                lblLoesungenGefunden.Text = "Diese Figur hat keine Lösung!";
            }

            if (Stopp)
            {
                Stopp = false;
                btnLoesung.Text = "START";
            }

            // The button returns to START and green however the search ended.
            LoesenIstFertig = true;
            btnLoesung.Text = "START";
            btnLoesung.BackColor = Color.Green;
        }


        /// <summary>
        /// Runs the same search without UI changes. The choice loop ends as soon as MaxLoesungen
        /// solutions exist.
        /// </summary>
        public void loesung_DLX_still9()
        {
            AnzahlLoesungen = 0;
            k = 0;
            i1 = 0;
            LoesungenNode = new Node[9];

            nueberk9();

            for (var i = 0; i < bin.Length; i++)
            {
                sortId = sortstring(i);
                matrixErzeugen9(i);
                knotenErzeugen9();
                solve9();
                if (AnzahlLoesungen >= MaxLoesungen)
                    break;
            }
        }
    }
}
