/*
 * Sets up the exact-cover search for covering the figure marked in Spielfeld with the pieces of Id
 * 1 to 13, links it into a dancing-links network, and maps a stored solution's field numbers onto
 * its mirror images and turns. One of matrixErzeugen_13_Schach_1 or matrixErzeugen_13_Schach_2
 * runs first. It chooses SteinArray from the figure's symmetries and fills Matrix rows 0 to
 * AnzahlZeilen − 1; knotenErzeugen_13 then reads exactly those rows into Header and its column
 * lists. The two builders differ only in their parity filter. The Figur* methods work on a
 * solution's Stein1 to Stein13 and take the figure's bounding box from Button_X_* (rows) and
 * Button_Y_* (columns).
 */
using System;
namespace Pentomino2D
{
    /// <summary>
    /// frmMain-Klasse (partial)
    /// </summary>
    public partial class frmMain
    {

        // -----------------------------------------------
        // 13 Pentomino-Steine
        // -----------------------------------------------

        // Löst das Pentomino-2D 13 Problem mit den 13 Pentominoes

        #region matrixErzeugen_13_Schach_1
        public void matrixErzeugen_13_Schach_1()
        {
            // The cell columns written further down are looked up in ButtonnummernReverse, so this
            // conversion comes before any placement is tested.
            this.ButtonnummernUmrechnen_13();

            // Hier werden die 13 Pentominoes initialisiert
            // --------------------------------------------

            // Stein 1
            Stein Stein_1 = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);

            // Stein 2
            Stein Stein_2 = new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5);

            // Stein 3
            Stein Stein_3 = new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1);

            // Stein 4
            Stein Stein_4 = new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2);

            // Stein 5
            Stein Stein_5 = new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1);

            // Stein 6
            Stein Stein_6 = new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0);

            // Stein 7
            Stein Stein_7 = new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3);

            // Stein 8
            Stein Stein_8 = new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3);

            // Stein 9
            Stein Stein_9 = new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1);

            // Stein 10
            Stein Stein_10 = new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1);

            // Stein 11
            Stein Stein_11 = new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1);

            // Stein 12
            Stein Stein_12 = new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3);

            // Stein 13
            Stein Stein_13 = new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1);

            // Stein 14
            Stein Stein_14 = new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1);

            // Stein 15
            Stein Stein_15 = new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3);

            // Stein 16
            Stein Stein_16 = new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3);

            // Stein 17
            Stein Stein_17 = new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1);

            // Stein 18
            Stein Stein_18 = new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1);

            // Stein 19
            Stein Stein_19 = new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3);

            // Stein 20
            Stein Stein_20 = new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3);

            // Stein 21
            Stein Stein_21 = new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1);

            // Stein 22
            Stein Stein_22 = new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1);

            // Stein 23
            Stein Stein_23 = new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1);

            // Stein 24
            Stein Stein_24 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2);
            
            // Stein 25
            Stein Stein_25 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2);

            // Stein 26
            Stein Stein_26 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0);

            // Stein 27
            Stein Stein_27 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4);
            
            // Stein 28
            Stein Stein_28 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0);
            
            // Stein 29
            Stein Stein_29 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2);

            // Stein 30
            Stein Stein_30 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2);

            // Stein 31
            Stein Stein_31 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4);

            // Stein 32
            Stein Stein_32 = new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2);
            
            // Stein 33
            Stein Stein_33 = new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1);

            // Stein 34
            Stein Stein_34 = new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0);
            
            // Stein 35
            Stein Stein_35 = new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3);

            // Stein 36
            Stein Stein_36 = new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0);

            // Stein 37
            Stein Stein_37 = new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1);
            
            // Stein 38
            Stein Stein_38 = new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3);
            
            // Stein 39
            Stein Stein_39 = new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3);

            // Stein 40
            Stein Stein_40 = new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2);

            // Stein 41
            Stein Stein_41 = new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2);

            // Stein 42
            Stein Stein_42 = new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0);

            // Stein 43
            Stein Stein_43 = new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4);

            // Stein 44
            Stein Stein_44 = new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0);

            // Stein 45
            Stein Stein_45 = new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2);

            // Stein 46
            Stein Stein_46 = new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2);

            // Stein 47
            Stein Stein_47 = new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4);

            // Stein 48
            Stein Stein_48 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2);
            
            // Stein 49
            Stein Stein_49 = new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0);
            
            // Stein 50
            Stein Stein_50 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0);
            
            // Stein 51
            Stein Stein_51 = new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2);
            
            // Stein 52
            Stein Stein_52 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0);
            
            // Stein 53
            Stein Stein_53 = new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0);
            
            // Stein 54
            Stein Stein_54 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2);
            
            // Stein 55
            Stein Stein_55 = new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2);
            
            // Stein 56
            Stein Stein_56 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2);
            
            // Stein 57
            Stein Stein_57 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0);
            
            // Stein 58
            Stein Stein_58 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0);
            
            // Stein 59
            Stein Stein_59 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2);
            
            // Stein 60
            Stein Stein_60 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0);
            
            // Stein 61
            Stein Stein_61 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0);
            
            // Stein 62
            Stein Stein_62 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2);
            
            // Stein 63
            Stein Stein_63 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2);

            // Stein 64
            Stein Stein_64 = new Stein(13, 1, 1, 2, 1, 1, 2, 2, 2, 2, 2);
            // --------------------------------------------

            // Matrix wird angelegt
            this.AnzahlZeilen = 0; //die wichtigste Variable!!
            // Columns 0 to 12 are the piece columns, Id − 1 for Id 1 to 13, and columns 13 to 76
            // are 64 figure fields at ButtonnummernReverse value + 13. A full cover therefore uses
            // every piece once and every field once. A new array starts at all zeros, so no rows
            // are left over from an earlier call. The first dimension caps accepted placements at
            // 10000; one more would throw IndexOutOfRangeException at the writes below.
            this.Matrix = new int[10000, 77];
            
            // --------------------------------------------
            // Hier wird auf Spiegel- oder Drehsymmetrie untersucht

            //Spiegelsymmetrisch um die y-Achse  
            Boolean y_sym = y_symmetrisch();
            //Spiegelsymmetrisch um die x-Achse
            Boolean x_sym = x_symmetrisch();
            //Spiegelsymmetrisch um die Diagonale von links oben nach rechts unten
            Boolean diaglo_ru_sym = diagonal_loru_symmetrisch();
            //Spiegelsymmetrisch um die Diagonale von links unten nach rechts oben
            Boolean diaglu_ro_sym = diagonal_luro_symmetrisch();
            //Drehsymmetrisch um 90|270 Grad
            Boolean rot90_sym = rotations90_symmetrisch();
            //Drehsymmetrisch um 180 Grad
            Boolean rot180_sym = rotations180_symmetrisch();

            // Falls symmetrisch werden Steine eingespart
            // ------------------------------------------

            //Spiegelsymmetrie an x-Achse, y-Achse und Diagonale
            if (y_sym && x_sym && diaglo_ru_sym)
            {
                // Only the piece with Id 8 is thinned out, and its eight listed orientations are
                // Stein_24 to Stein_31; every other orientation is kept. Mirror symmetry in both
                // axes and one diagonal maps the figure onto itself in eight ways, so keeping only
                // Stein_24 leaves one representative of each set of equivalent solutions instead
                // of up to eight copies. This array has 57 entries. The if chain stops at the
                // first match, so the most symmetric case must be tested first.
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }

            //Spiegelsymmetrisch an x-Achse und y-Achse oder an beiden Diagonalen
            else if (x_sym & y_sym || diaglo_ru_sym & diaglu_ro_sym)
            {
                // Two perpendicular mirror axes, or both diagonals, give four symmetries of the
                // figure. Two orientations of piece 8 are enough: Stein_24 and Stein_25, which by
                // its offsets is Stein_24 turned a quarter turn. That gives 58 entries.
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_25, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }
            
            //Drehsymmetrisch um 90 Grad
            else if (rot90_sym)
            {
                // Quarter-turn symmetry without a mirror axis gives four rotations. Stein_24 is
                // therefore kept together with Stein_28, whose offsets are those of Stein_24
                // mirrored, for 58 entries.
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_28, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }

            //Spiegelsymmetrisch um eine Achse
            else if (x_sym | y_sym | diaglo_ru_sym | diaglu_ro_sym)
            {
                // A single mirror axis pairs each orientation with its mirror image. Stein_24 to
                // Stein_27 are the four turns of one shape, and Stein_28 to Stein_31 are their
                // mirror images, so only the first four remain (60 entries).
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_25, Stein_26, Stein_27, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }

            // Drehsymmetrisch um 180 Grad
            else if (rot180_sym)
            {
                // A half turn alone pairs each orientation with its 180° turn. Stein_26 and
                // Stein_27 are half turns of Stein_24 and Stein_25, and Stein_30 and Stein_31 are
                // half turns of Stein_28 and Stein_29, so 24, 25, 28 and 29 keep one of each pair
                // (60 entries).
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_25, Stein_28, Stein_29, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }

            // Wenn nicht symmetrisch, dann werden alle Steine untersucht
            else
            {
                // With no symmetry found, all eight orientations of piece 8, and so all 64 Stein
                // objects, are tried.
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_25, Stein_26, Stein_27, Stein_28, Stein_29, Stein_30, Stein_31, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }
            // --------------------------------------------

            // Hier wird die Matrix gefüllt
            // Auf der Einsen-Position (Zeile, Spalte) ist die ID des Steines verzeichnet

            // Für jeden Stein
            for (int pi = 0; pi < this.SteinArray.Length; pi++)
            {
                // Für alle Felder der X- und Y-Achse
                for (int h = 1; h <= Stein.Spaltenanzahl * Stein.Zeilenanzahl; h++)
                {
                    // Wenn der Stein im Spielfeld ist und alle Bedingungen
                    // erfüllt sind, wird eine Zeile der Matrix erzeugt

                    if ((this.SteinArray[pi].IstImSpielfeld()) && (this.SteinIstInFigur(this.SteinArray[pi])) && (this.paritaet1(this.SteinArray[pi])) && (this.speedy_13(this.SteinArray[pi])))
                    {
                        // This line is reached only when all four checks pass. Because && stops at
                        // the first false operand, SteinIstInFigur, paritaet1 and speedy_13 run
                        // only for placements that lie on the board. The piece column is Id − 1;
                        // for example, Id 8 marks column 7.
                        this.Matrix[this.AnzahlZeilen, this.SteinArray[pi].Id - 1] = 1;
                        // ButtonW1 is a 1-based button number, hence the − 1 before the lookup.
                        // The figure-field index it yields is shifted by 13 past the piece
                        // columns, so reverse index 0 lands in column 13, the first cell column.
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW1 - 1] + 13] = 1;
                        // The other four fields use the same mapping. If two ButtonW values of a
                        // Stein are equal, the same column is set twice and the row holds fewer
                        // than six ones; knotenErzeugen_13 links only the ones it finds.
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW2 - 1] + 13] = 1;
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW3 - 1] + 13] = 1;
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW4 - 1] + 13] = 1;
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW5 - 1] + 13] = 1;
                        // AnzahlZeilen is both the next free row and, after the loops, the row
                        // count that knotenErzeugen_13 walks. It advances only for accepted
                        // placements, so rejected positions leave no empty rows.
                        this.AnzahlZeilen++;
                    }
                    // move() is called on every pass, accepted or not, so each Stein is tested at
                    // Spaltenanzahl · Zeilenanzahl successive positions. h only counts these steps
                    // and is not read. Where each step takes the piece is decided inside Stein.
                    this.SteinArray[pi].move();
                }
            }
        }
        #endregion
        
        #region matrixErzeugen_13_Schach_2
        /// <summary>
        /// Builds the same matrix as matrixErzeugen_13_Schach_1, with the same 64 orientations,
        /// symmetry thinning and 10000 × 77 layout. The only difference is that each placement must
        /// pass paritaet2 instead of paritaet1. Because the two bodies are separate copies, a
        /// change to the piece list or the row layout must be made in both.
        /// </summary>
        public void matrixErzeugen_13_Schach_2()
        {
            // As in the other builder, the ButtonnummernReverse lookups below depend on this call
            // having run first.
            this.ButtonnummernUmrechnen_13();

            // Hier werden die 13 Pentominoes initialisiert
            // --------------------------------------------

            // Stein 1
            Stein Stein_1 = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);

            // Stein 2
            Stein Stein_2 = new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5);

            // Stein 3
            Stein Stein_3 = new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1);

            // Stein 4
            Stein Stein_4 = new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2);

            // Stein 5
            Stein Stein_5 = new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1);

            // Stein 6
            Stein Stein_6 = new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0);

            // Stein 7
            Stein Stein_7 = new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3);

            // Stein 8
            Stein Stein_8 = new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3);

            // Stein 9
            Stein Stein_9 = new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1);

            // Stein 10
            Stein Stein_10 = new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1);

            // Stein 11
            Stein Stein_11 = new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1);

            // Stein 12
            Stein Stein_12 = new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3);

            // Stein 13
            Stein Stein_13 = new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1);

            // Stein 14
            Stein Stein_14 = new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1);

            // Stein 15
            Stein Stein_15 = new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3);

            // Stein 16
            Stein Stein_16 = new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3);

            // Stein 17
            Stein Stein_17 = new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1);

            // Stein 18
            Stein Stein_18 = new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1);

            // Stein 19
            Stein Stein_19 = new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3);

            // Stein 20
            Stein Stein_20 = new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3);

            // Stein 21
            Stein Stein_21 = new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1);

            // Stein 22
            Stein Stein_22 = new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1);

            // Stein 23
            Stein Stein_23 = new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1);

            // Stein 24
            Stein Stein_24 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2);
            
            // Stein 25
            Stein Stein_25 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2);

            // Stein 26
            Stein Stein_26 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0);

            // Stein 27
            Stein Stein_27 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4);
            
            // Stein 28
            Stein Stein_28 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0);
            
            // Stein 29
            Stein Stein_29 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2);

            // Stein 30
            Stein Stein_30 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2);

            // Stein 31
            Stein Stein_31 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4);

            // Stein 32
            Stein Stein_32 = new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2);
            
            // Stein 33
            Stein Stein_33 = new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1);

            // Stein 34
            Stein Stein_34 = new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0);
            
            // Stein 35
            Stein Stein_35 = new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3);

            // Stein 36
            Stein Stein_36 = new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0);

            // Stein 37
            Stein Stein_37 = new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1);
            
            // Stein 38
            Stein Stein_38 = new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3);
            
            // Stein 39
            Stein Stein_39 = new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3);

            // Stein 40
            Stein Stein_40 = new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2);

            // Stein 41
            Stein Stein_41 = new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2);

            // Stein 42
            Stein Stein_42 = new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0);

            // Stein 43
            Stein Stein_43 = new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4);

            // Stein 44
            Stein Stein_44 = new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0);

            // Stein 45
            Stein Stein_45 = new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2);

            // Stein 46
            Stein Stein_46 = new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2);

            // Stein 47
            Stein Stein_47 = new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4);

            // Stein 48
            Stein Stein_48 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2);
            
            // Stein 49
            Stein Stein_49 = new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0);
            
            // Stein 50
            Stein Stein_50 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0);
            
            // Stein 51
            Stein Stein_51 = new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2);
            
            // Stein 52
            Stein Stein_52 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0);
            
            // Stein 53
            Stein Stein_53 = new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0);
            
            // Stein 54
            Stein Stein_54 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2);
            
            // Stein 55
            Stein Stein_55 = new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2);
            
            // Stein 56
            Stein Stein_56 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2);
            
            // Stein 57
            Stein Stein_57 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0);
            
            // Stein 58
            Stein Stein_58 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0);
            
            // Stein 59
            Stein Stein_59 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2);
            
            // Stein 60
            Stein Stein_60 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0);
            
            // Stein 61
            Stein Stein_61 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0);
            
            // Stein 62
            Stein Stein_62 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2);
            
            // Stein 63
            Stein Stein_63 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2);

            // Stein 64
            Stein Stein_64 = new Stein(13, 1, 1, 2, 1, 1, 2, 2, 2, 2, 2);
            // --------------------------------------------
            
            // Matrix wird angelegt
            this.AnzahlZeilen = 0; //die wichtigste Variable!!
            // The matrix is allocated anew here, and AnzahlZeilen is reset above. Switching
            // between the two parity builders therefore never mixes their rows.
            this.Matrix = new int[10000, 77];
            
            // --------------------------------------------
            // Hier wird auf Spiegel- oder Drehsymmetrie untersucht

            //Spiegelsymmetrisch um die y-Achse  
            Boolean y_sym = y_symmetrisch();
            //Spiegelsymmetrisch um die x-Achse
            Boolean x_sym = x_symmetrisch();
            //Spiegelsymmetrisch um die Diagonale von links oben nach rechts unten
            Boolean diaglo_ru_sym = diagonal_loru_symmetrisch();
            //Spiegelsymmetrisch um die Diagonale von links unten nach rechts oben
            Boolean diaglu_ro_sym = diagonal_luro_symmetrisch();
            //Drehsymmetrisch um 90|270 Grad
            Boolean rot90_sym = rotations90_symmetrisch();
            //Drehsymmetrisch um 180 Grad
            Boolean rot180_sym = rotations180_symmetrisch();

            // Falls symmetrisch werden Steine eingespart
            // ------------------------------------------

            //Spiegelsymmetrie an x-Achse, y-Achse und Diagonale
            if (y_sym && x_sym && diaglo_ru_sym)
            {
                // All eight symmetries are present, so piece 8 keeps only Stein_24 (57 entries).
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }

            //Spiegelsymmetrisch an x-Achse und y-Achse oder an beiden Diagonalen
            else if (x_sym & y_sym || diaglo_ru_sym & diaglu_ro_sym)
            {
                // There are four mirror symmetries, so piece 8 keeps two orientations that are a
                // quarter turn apart (58 entries).
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_25, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }
            
            //Drehsymmetrisch um 90 Grad
            else if (rot90_sym)
            {
                // There are four rotations only, so piece 8 keeps Stein_24 and its mirror image
                // Stein_28 (58 entries).
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_28, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }

            //Spiegelsymmetrisch um eine Achse
            else if (x_sym | y_sym | diaglo_ru_sym | diaglu_ro_sym)
            {
                // There is one mirror axis, so the four turns Stein_24 to Stein_27 stay and their
                // mirror images are dropped (60 entries).
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_25, Stein_26, Stein_27, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }

            // Drehsymmetrisch um 180 Grad
            else if (rot180_sym)
            {
                // There is half-turn symmetry only, so one of each pair of orientations that are
                // half turns apart stays (60 entries).
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_25, Stein_28, Stein_29, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }

            // Wenn nicht symmetrisch, dann werden alle Steine untersucht
            else
            {
                // The figure is asymmetric, so all 64 orientations are tested.
                this.SteinArray = new Stein[] { Stein_1, Stein_2, Stein_3, Stein_4, Stein_5, Stein_6, Stein_7, Stein_8, Stein_9, Stein_10, Stein_11, Stein_12, Stein_13, Stein_14, Stein_15, Stein_16, Stein_17, Stein_18, Stein_19, Stein_20, Stein_21, Stein_22, Stein_23, Stein_24, Stein_25, Stein_26, Stein_27, Stein_28, Stein_29, Stein_30, Stein_31, Stein_32, Stein_33, Stein_34, Stein_35, Stein_36, Stein_37, Stein_38, Stein_39, Stein_40, Stein_41, Stein_42, Stein_43, Stein_44, Stein_45, Stein_46, Stein_47, Stein_48, Stein_49, Stein_50, Stein_51, Stein_52, Stein_53, Stein_54, Stein_55, Stein_56, Stein_57, Stein_58, Stein_59, Stein_60, Stein_61, Stein_62, Stein_63, Stein_64 };
            }
            // --------------------------------------------

            // Hier wird die Matrix gefüllt
            // Auf der Einsen-Position (Zeile, Spalte) ist die ID des Steines verzeichnet

            // Für jeden Stein
            for (int pi = 0; pi < this.SteinArray.Length; pi++)
            {
                // Für alle Felder der X- und Y-Achse
                for (int h = 1; h <= Stein.Spaltenanzahl * Stein.Zeilenanzahl; h++)
                {
                    // Wenn der Stein im Spielfeld ist und alle Bedingungen
                    // erfüllt sind, wird eine Zeile der Matrix erzeugt

                    if ((this.SteinArray[pi].IstImSpielfeld()) && (this.SteinIstInFigur(this.SteinArray[pi])) && (this.paritaet2(this.SteinArray[pi])) && (this.speedy_13(this.SteinArray[pi])))
                    {
                        // Rows written here passed paritaet2, which is the one filter that differs
                        // from the other builder. The layout is the same: the piece column Id − 1,
                        // then five cell columns at ButtonnummernReverse + 13.
                        this.Matrix[this.AnzahlZeilen, this.SteinArray[pi].Id - 1] = 1;
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW1 - 1] + 13] = 1;
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW2 - 1] + 13] = 1;
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW3 - 1] + 13] = 1;
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW4 - 1] + 13] = 1;
                        this.Matrix[this.AnzahlZeilen, this.ButtonnummernReverse[
                            this.SteinArray[pi].ButtonW5 - 1] + 13] = 1;
                        // Only accepted rows advance the counter that knotenErzeugen_13 later uses
                        // as its row limit.
                        this.AnzahlZeilen++;
                    }
                    // The Stein moves on every pass, whatever the checks returned, so its scan
                    // over the board does not depend on which placements were kept.
                    this.SteinArray[pi].move();
                }
            }
        }
        #endregion

        // -----------------------------------------------
        // Subfunktionen für die Verwaltung der Liste (Master, Header,...)
        // -----------------------------------------------
        #region knotenErzeugen_13
        public void knotenErzeugen_13()
        {
            // Header[0] is the root of the dancing-links header ring. Header[1] to Header[77]
            // stand for matrix columns 0 to 76, so column j of Matrix belongs to Header[j + 1].
            this.Header = new Node[78];
            // Master[j] is the lowest node so far in matrix column j. New nodes of that column go
            // below it, which keeps every column list in ascending row order.
            Node[] Master = new Node[77];
            // zaehler and anzahl count the same ones in a row. zaehler is declared out here, but
            // it is set back to 0 for every row.
            int zaehler = 0;

            for (int i = 0; i < 78; i++)
            {
                this.Header[i] = new Node();
                // col holds each header's own index, 0 for the root and j + 1 for matrix column j.
                this.Header[i].col = i;
            }
            // Closing the ring first and then chaining i to i + 1 gives a circular doubly linked
            // header row: root, 1, …, 77, back to root.
            this.Header[0].left = Header[77];
            this.Header[77].right = Header[0];
            for (int i = 0; i < 77; i++)
            {
                this.Header[i].right = this.Header[i + 1];
                this.Header[i + 1].left = this.Header[i];
            }
            for (int i = 0; i < 77; i++)
            {
                // Each column starts with its header as the node to insert below.
                Master[i] = this.Header[i + 1];
            }
            // Only rows 0 to AnzahlZeilen − 1 are read, so a matrix builder must have run. With
            // AnzahlZeilen 0 the header ring exists but every column stays without nodes.
            for (int i = 0; i < this.AnzahlZeilen; i++)
            {
                int anzahl = 0;
                // Six slots hold one piece node and five cell nodes; a row with more ones would
                // run past this array.
                Node[] zeilenknoten = new Node[6];
                zaehler = 0;
                // Columns are scanned in ascending order, so each row's piece node comes first,
                // followed by its cell nodes in column order.
                for (int j = 0; j < 77; j++)
                {
                    if (this.Matrix[i, j] == 1)
                    {
                        // insertbottom adds a node beneath Master[j]. Moving Master[j] onto that
                        // node makes the next node of this column go further down.
                        Master[j].insertbottom();
                        Master[j] = Master[j].bottom;
                        // On data nodes row holds the matrix row index of the placement; on header
                        // nodes the same field serves as a counter.
                        Master[j].row = i;
                        zeilenknoten[anzahl] = Master[j];
                        anzahl = anzahl + 1;
                        // Each header's row field goes up by one for every node placed in its
                        // column, so it ends as the number of placements covering that column.
                        this.Header[j + 1].row = this.Header[j + 1].row + 1;
                        zaehler = zaehler + 1;
                    }
                }
                // This k is a loop-local variable that hides the form's field k (the shown
                // solution number) only inside the loop; the field is untouched. The loop chains
                // the collected nodes from left to right.
                for (int k = 0; k < zaehler - 1; k++)
                {
                    zeilenknoten[k].right = zeilenknoten[k + 1];
                    zeilenknoten[k + 1].left = zeilenknoten[k];
                }
                // Closing the row makes it circular, so from any node of a placement the others
                // are reached by following right. A row with one node would link to itself.
                // zaehler is never 0 here, because every row the builders write sets its piece
                // column.
                zeilenknoten[0].left = zeilenknoten[zaehler - 1];
                zeilenknoten[zaehler - 1].right = zeilenknoten[0];
            }
        }
        #endregion
        
        #region FigurSpiegeln_Y
        /// <summary>
        /// Mirrors every piece of the given solution across the vertical centre line of the
        /// figure's box: column c becomes Button_Y_max + Button_Y_min − c, and the row stays.
        /// Example with Spaltenanzahl 25, Button_Y_min 3 and Button_Y_max 10: button 30 is row 2,
        /// column 5. It moves to column 8, giving button 25 + 8 = 33.
        /// </summary>
        public void FigurSpiegeln_Y(EineLoesung Loesung)
        {
            int alteSpalte;
            int alteZeile;
            int neueSpalte;

            // This local SteinArray hides the form field of the same name. It only gathers Stein1
            // to Stein13 so the loop can treat all thirteen alike, and the new numbers are written
            // through it.
            Stein[] SteinArray = new Stein[] { Loesung.Stein1, Loesung.Stein2, Loesung.Stein3, Loesung.Stein4, Loesung.Stein5, Loesung.Stein6, Loesung.Stein7, Loesung.Stein8, Loesung.Stein9, Loesung.Stein10, Loesung.Stein11, Loesung.Stein12, Loesung.Stein13 };

            for (int i = 0; i < 13; i++)
            {
                // Button numbers are 1-based and run row by row. Subtracting 1 before % and / and
                // adding 1 afterwards gives a 1-based column and row.
                alteSpalte = (SteinArray[i].ButtonW1 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW1 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = Button_Y_max + Button_Y_min - alteSpalte;
                // The number is rebuilt with the old row, so the piece stays on its line. A new
                // column outside 1 to Spaltenanzahl would spill into a neighbouring row, so the
                // bounds must enclose all of the solution's fields.
                SteinArray[i].ButtonW1 = (alteZeile - 1) * Stein.Spaltenanzahl + neueSpalte;

                alteSpalte = (SteinArray[i].ButtonW2 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW2 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = Button_Y_max + Button_Y_min - alteSpalte;
                SteinArray[i].ButtonW2 = (alteZeile - 1) * Stein.Spaltenanzahl + neueSpalte;

                alteSpalte = (SteinArray[i].ButtonW3 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW3 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = Button_Y_max + Button_Y_min - alteSpalte;
                SteinArray[i].ButtonW3 = (alteZeile - 1) * Stein.Spaltenanzahl + neueSpalte;

                alteSpalte = (SteinArray[i].ButtonW4 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW4 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = Button_Y_max + Button_Y_min - alteSpalte;
                SteinArray[i].ButtonW4 = (alteZeile - 1) * Stein.Spaltenanzahl + neueSpalte;

                alteSpalte = (SteinArray[i].ButtonW5 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW5 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = Button_Y_max + Button_Y_min - alteSpalte;
                // The fifth field gets the same treatment as the other four; all five are
                // mirrored, so the piece keeps its shape, reflected.
                SteinArray[i].ButtonW5 = (alteZeile - 1) * Stein.Spaltenanzahl + neueSpalte;
            }
        }
        #endregion

        #region FigurSpiegeln_X
        /// <summary>
        /// Mirrors every piece across the horizontal centre line: row r becomes Button_X_max +
        /// Button_X_min − r, and the column stays. Example with Spaltenanzahl 25, Button_X_min 2
        /// and Button_X_max 6: button 30 is row 2, column 5. It moves to row 6, giving button 5 ·
        /// 25 + 5 = 130.
        /// </summary>
        public void FigurSpiegeln_X(EineLoesung Loesung)
        {
            int alteSpalte;
            int alteZeile;
            int neueZeile;

            Stein[] SteinArray = new Stein[] { Loesung.Stein1, Loesung.Stein2, Loesung.Stein3, Loesung.Stein4, Loesung.Stein5, Loesung.Stein6, Loesung.Stein7, Loesung.Stein8, Loesung.Stein9, Loesung.Stein10, Loesung.Stein11, Loesung.Stein12, Loesung.Stein13 };

            for (int i = 0; i < 13; i++)
            {
                // Feld 1
                alteSpalte = (SteinArray[i].ButtonW1 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW1 - 1) / Stein.Spaltenanzahl + 1;
                // Button_X_* bound rows here, while FigurSpiegeln_Y uses Button_Y_* for columns;
                // swapping them would mirror about the wrong centre.
                neueZeile = Button_X_max + Button_X_min - alteZeile;
                // Only the row part of the number changes, so each field stays in its column.
                SteinArray[i].ButtonW1 = (neueZeile - 1) * Stein.Spaltenanzahl + alteSpalte;

                // Feld 2
                alteSpalte = (SteinArray[i].ButtonW2 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW2 - 1) / Stein.Spaltenanzahl + 1;
                neueZeile = Button_X_max + Button_X_min - alteZeile;
                SteinArray[i].ButtonW2 = (neueZeile - 1) * Stein.Spaltenanzahl + alteSpalte;

                // Feld 3
                alteSpalte = (SteinArray[i].ButtonW3 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW3 - 1) / Stein.Spaltenanzahl + 1;
                neueZeile = Button_X_max + Button_X_min - alteZeile;
                SteinArray[i].ButtonW3 = (neueZeile - 1) * Stein.Spaltenanzahl + alteSpalte;

                // Feld 4
                alteSpalte = (SteinArray[i].ButtonW4 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW4 - 1) / Stein.Spaltenanzahl + 1;
                neueZeile = Button_X_max + Button_X_min - alteZeile;
                SteinArray[i].ButtonW4 = (neueZeile - 1) * Stein.Spaltenanzahl + alteSpalte;

                // Feld 5
                alteSpalte = (SteinArray[i].ButtonW5 - 1) % Stein.Spaltenanzahl + 1;
                alteZeile = (SteinArray[i].ButtonW5 - 1) / Stein.Spaltenanzahl + 1;
                neueZeile = Button_X_max + Button_X_min - alteZeile;
                SteinArray[i].ButtonW5 = (neueZeile - 1) * Stein.Spaltenanzahl + alteSpalte;
            }
        }
        #endregion
        
        #region FigurDrehen_90
        /// <summary>
        /// Gives every piece a quarter turn about the centre of the figure's box. The new row is
        /// (sum of all four bounds) / 2 − column, and the new column is row + (column sum − row
        /// sum) / 2. Example in a box of rows and columns 1 to 3 with Spaltenanzahl 25: button 3
        /// (row 1, column 3) moves to row 1, column 1, which is button 1. Button 1 moves to row 3,
        /// column 1, which is button 51. On screen this is a counter-clockwise turn.
        /// </summary>
        public void FigurDrehen_90(EineLoesung Loesung)
        {
            int spalte;
            int zeile;
            int neueSpalte;
            int neueZeile;

            // As in the mirror methods, the local array only gathers the thirteen pieces of the
            // solution for one loop.
            Stein[] SteinArray = new Stein[] { Loesung.Stein1, Loesung.Stein2, Loesung.Stein3, Loesung.Stein4, Loesung.Stein5, Loesung.Stein6, Loesung.Stein7, Loesung.Stein8, Loesung.Stein9, Loesung.Stein10, Loesung.Stein11, Loesung.Stein12, Loesung.Stein13 };

            for (int i = 0; i < 13; i++)
            {
                // Feld Nr. 1
                spalte = (SteinArray[i].ButtonW1 - 1) % Stein.Spaltenanzahl + 1;
                zeile = (SteinArray[i].ButtonW1 - 1) / Stein.Spaltenanzahl + 1;
                // If the four bounds add up to an odd number, the integer division truncates. The
                // result is then half a field lower than an exact turn about the centre, and the
                // shift in the next line is truncated the same way.
                neueSpalte = -spalte + (Button_X_max + Button_X_min + Button_Y_max + Button_Y_min) / 2;
                neueZeile = zeile + ((Button_Y_max + Button_Y_min) - (Button_X_max + Button_X_min)) / 2;
                // neueSpalte becomes the row factor and neueZeile the column when the number is
                // rebuilt. Swapping the roles like this is what turns rows into columns.
                SteinArray[i].ButtonW1 = (neueSpalte - 1) * Stein.Spaltenanzahl + neueZeile;

                // Feld Nr. 2
                spalte = (SteinArray[i].ButtonW2 - 1) % Stein.Spaltenanzahl + 1;
                zeile = (SteinArray[i].ButtonW2 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = -spalte + (Button_X_max + Button_X_min + Button_Y_max + Button_Y_min) / 2;
                neueZeile = zeile + ((Button_Y_max + Button_Y_min) - (Button_X_max + Button_X_min)) / 2;
                SteinArray[i].ButtonW2 = (neueSpalte - 1) * Stein.Spaltenanzahl + neueZeile;

                // Feld Nr. 3
                spalte = (SteinArray[i].ButtonW3 - 1) % Stein.Spaltenanzahl + 1;
                zeile = (SteinArray[i].ButtonW3 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = -spalte + (Button_X_max + Button_X_min + Button_Y_max + Button_Y_min) / 2;
                neueZeile = zeile + ((Button_Y_max + Button_Y_min) - (Button_X_max + Button_X_min)) / 2;
                SteinArray[i].ButtonW3 = (neueSpalte - 1) * Stein.Spaltenanzahl + neueZeile;

                // Feld Nr. 4
                spalte = (SteinArray[i].ButtonW4 - 1) % Stein.Spaltenanzahl + 1;
                zeile = (SteinArray[i].ButtonW4 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = -spalte + (Button_X_max + Button_X_min + Button_Y_max + Button_Y_min) / 2;
                neueZeile = zeile + ((Button_Y_max + Button_Y_min) - (Button_X_max + Button_X_min)) / 2;
                SteinArray[i].ButtonW4 = (neueSpalte - 1) * Stein.Spaltenanzahl + neueZeile;

                // Feld Nr. 5
                spalte = (SteinArray[i].ButtonW5 - 1) % Stein.Spaltenanzahl + 1;
                zeile = (SteinArray[i].ButtonW5 - 1) / Stein.Spaltenanzahl + 1;
                neueSpalte = -spalte + (Button_X_max + Button_X_min + Button_Y_max + Button_Y_min) / 2;
                neueZeile = zeile + ((Button_Y_max + Button_Y_min) - (Button_X_max + Button_X_min)) / 2;
                SteinArray[i].ButtonW5 = (neueSpalte - 1) * Stein.Spaltenanzahl + neueZeile;
            }
        }
        #endregion

        #region FigurDrehen_180
        public void FigurDrehen_180(EineLoesung Loesung)
        {
            // Each quarter turn reads the fields the previous one wrote and uses the same
            // unchanged bounds, so both turns share one centre. In the 3 × 3 box, button 1 ends at
            // button 53 (row 3, column 3).
            FigurDrehen_90(Loesung);
            FigurDrehen_90(Loesung);
        }
        #endregion
        
        #region FigurDrehen_270
        public void FigurDrehen_270(EineLoesung Loesung)
        {
            // Three quarter turns in the same direction equal one quarter turn the other way. In
            // the 3 × 3 box, button 1 (row 1, column 1) ends at row 1, column 3, which is button
            // 3.
            FigurDrehen_90(Loesung);
            FigurDrehen_90(Loesung);
            FigurDrehen_90(Loesung);
        }
        #endregion
        
        #region FigurDiagonalLuro
        /// <summary>
        /// Mirrors in Y and then turns three quarter turns, which reflects the pieces across the
        /// diagonal from lower left to upper right. In the 3 × 3 box, row r, column c becomes row 4
        /// − c, column 4 − r, so button 1 goes to button 53.
        /// </summary>
        public void FigurDiagonalLuro(EineLoesung Loesung)
        {
            // Order matters: mirroring first and turning second picks this diagonal. Turning first
            // and then mirroring in Y would give the other diagonal, row c, column r.
            FigurSpiegeln_Y(Loesung);
            FigurDrehen_270(Loesung);
        }
        #endregion

        #region FigurDiagonalLoru
        /// <summary>
        /// Mirrors in X and then turns three quarter turns, which reflects the pieces across the
        /// diagonal from upper left to lower right. In the 3 × 3 box, row r, column c becomes row
        /// c, column r, so button 3 (row 1, column 3) goes to button 51 (row 3, column 1).
        /// </summary>
        public void FigurDiagonalLoru(EineLoesung Loesung)
        {
            // The X mirror changes rows only, and the later turns then swap rows and columns.
            // Together they leave each field on the main diagonal where it was.
            FigurSpiegeln_X(Loesung);
            FigurDrehen_270(Loesung);
        }
        #endregion
    }
}
