/*
 * Tests the filled Spielfeld cells for mirror and rotation symmetry inside the Button_X/Button_Y
 * bounds, checks pieces against chessboard colour rules, builds placement matrices for two
 * chessboard variants, and runs a recursive cover search for the 13-piece case.
 * matrixErzeugenSchachbrett1 and matrixErzeugenSchachbrett2 call the symmetry checks and use the
 * results to decide which orientations of piece 8 go into SteinArray. They then step every
 * orientation across the board and write one Matrix row for each placement that passes the
 * filters. The Schachbrettloesung methods fix the call order: fill Matrix, then knotenErzeugen,
 * then solve. The methods share state through form fields: Spielfeld, the bounds, Matrix,
 * AnzahlZeilen, SteinArray, Header, LoesungenNode, i1 and AnzahlLoesungen.
 */
using System;
using System.Windows.Forms;


namespace Pentomino2D
{
    public partial class frmMain : Form
    {
		//Prozedur überprüft, ob das Spielfeld an einer vertikalen Achse symmetrisch ist
		public bool x_symmetrisch()
        {
            // Starts as true and only becomes false when a filled cell's mirror image is empty. A
            // board with no filled cells therefore counts as symmetric.
            bool rueckgabewert = true;

			int button_x;
            int button_y;

            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                if (Spielfeld[i])
                {
                    // Turns the 0-based index i into a 1-based column (button_x) and row
                    // (button_y). With Spaltenanzahl = 10, i = 13 gives button_x = 4 and button_y
                    // = 2.
                    button_x = i % Stein.Spaltenanzahl + 1;
                    button_y = i / Stein.Spaltenanzahl + 1;

                    // Mirrors the row across the midpoint of Button_X_min..Button_X_max, so the X
                    // bounds act on row numbers here. With bounds 2..5, row 2 maps to 5 and row 3
                    // maps to 4. The column stays the same.
                    int new_button_y = Button_X_max + Button_X_min - button_y;

                    // Rebuilds the index from the mirrored row and the unchanged column. For the
                    // example above this is (5 - 1) * 10 + 4 - 1 = 43. A mirrored row outside
                    // 1..Zeilenanzahl would index outside Spielfeld, so the bounds must lie within
                    // the board.
                    if (!Spielfeld[(new_button_y - 1) * Stein.Spaltenanzahl + button_x - 1])
                    {
                        rueckgabewert = false;
                        // One filled cell with an empty mirror image is enough to decide the
                        // result, so the scan stops.
                        break;
                    }
                }
            }

            return rueckgabewert;
        }


		//Prozedur überprüft, ob das Spielfeld an der Diagonalfläche von unten links nach oben rechts symmetrisch ist
		public bool diagonal_loru_symmetrisch()
        {
			int button_x;
			int button_y;
			bool rueckgabewert = true;

            // A reflection on the diagonal swaps rows and columns. It can only map the bounding
            // box onto itself when both spans are equal, so unequal spans return false without a
            // scan.
            if (Button_X_max - Button_X_min != Button_Y_max - Button_Y_min)
            {
                rueckgabewert = false;
            }
            else
            {
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    if (Spielfeld[i])
                    {
                        button_x = i % Stein.Spaltenanzahl + 1;
                        button_y = i / Stein.Spaltenanzahl + 1;

                        // Moves the column offset onto the row range and the row offset onto the
                        // column range. With Button_X_min = 2 and Button_Y_min = 3, the cell at
                        // column 4, row 5 gives new_button_x = 3 and new_button_y = 6.
                        int new_button_x = button_x - Button_Y_min + Button_X_min;
                        int new_button_y = button_y - Button_X_min + Button_Y_min;

                        // Here new_button_x is used as the row and new_button_y as the column. The
                        // example above therefore checks row 3, column 6, which is the transposed
                        // cell inside the box.
                        if (!Spielfeld[(new_button_x - 1) * Stein.Spaltenanzahl + new_button_y - 1])
                        {
                            rueckgabewert = false;
                            break;
                        }
                    }
                }
            }

            return rueckgabewert;
        }


		//Prozedur überprüft, ob das Spielfeld an der Diagonalfläche von oben links nach unten rechts symmetrisch ist
		public bool diagonal_luro_symmetrisch()
        {
            int button_x;
            int button_y;
            bool rueckgabewert = true;

            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                // The span test sits inside the loop, so it runs on the first pass and ends the
                // scan there. If Buttonanzahl is 0 the loop never runs and the result stays true.
                if (Button_X_max - Button_X_min != Button_Y_max - Button_Y_min)
                {
                    rueckgabewert = false;
                    break;
                }

                if (Spielfeld[i])
                {
                    button_x = i % Stein.Spaltenanzahl + 1;
                    button_y = i / Stein.Spaltenanzahl + 1;

                    // Reflects across the other diagonal: the column becomes a row counted back
                    // from the end, and the row becomes a column counted back. Because the spans
                    // are equal, Button_X_max + Button_Y_min equals Button_X_min + Button_Y_max.
                    // With box 1..4 by 1..4, column 2, row 1 maps to row 3, column 4.
                    int new_button_y = Button_X_max + Button_Y_min - button_x;
                    int new_button_x = Button_X_max + Button_Y_min - button_y;

                    // Unlike diagonal_loru_symmetrisch, the row is new_button_y and the column is
                    // new_button_x.
                    if (!Spielfeld[(new_button_y - 1) * Stein.Spaltenanzahl + new_button_x - 1])
                    {
                        rueckgabewert = false;
                        break;
                    }
                }
            }

            return rueckgabewert;
        }


		//Prozedur überprüft, ob das Spielfeld um 90 Grad am Center gedreht symmetrisch zu sich selbst ist
		public bool rotations90_symmetrisch()
        {
            int button_x;
            int button_y;
            bool rueckgabewert = true;

            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                // A 90 degree turn maps the box onto itself only when it is square. As in
                // diagonal_luro_symmetrisch, the test runs on the first pass, and an empty loop
                // leaves true.
                if (Button_X_max - Button_X_min != Button_Y_max - Button_Y_min)
                {
                    rueckgabewert = false;
                    break;
                }

                if (Spielfeld[i])
                {
                    button_x = i % Stein.Spaltenanzahl + 1;
                    button_y = i / Stein.Spaltenanzahl + 1;

                    // With equal spans s, X_max + X_min and Y_max + Y_min have the same parity, so
                    // both divisions by 2 are exact. The new row is Button_X_min + (Button_Y_max -
                    // button_x) and the new column is Button_Y_min + (button_y - Button_X_min).
                    // With box 1..4 by 1..4, column 1, row 2 maps to row 4, column 2.
                    int new_button_x = -button_x + (Button_X_max + Button_X_min + Button_Y_max + Button_Y_min) / 2;
                    int new_button_y = button_y + (Button_Y_max + Button_Y_min - Button_X_max - Button_X_min) / 2;

                    // new_button_x is the row and new_button_y the column, matching the formulas
                    // above.
                    if (!Spielfeld[(new_button_x - 1) * Stein.Spaltenanzahl + new_button_y - 1])
                    {
                        rueckgabewert = false;
                        break;
                    }
                }
            }

            return rueckgabewert;
        }


		//Prozedur überprüft, ob das Spielfeld um 180 Grad von einem Corner des Spielfeldes gedreht symmetrisch zu sich selbst ist
		public bool rotations180_symmetrisch()
        {
            int button_x;
            int button_y;
            bool rueckgabewert = true;

            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                if (Spielfeld[i])
                {
                    button_x = i % Stein.Spaltenanzahl + 1;
                    button_y = i / Stein.Spaltenanzahl + 1;

                    // Mirrors the row over the X bounds and the column over the Y bounds at the
                    // same time. That is a half turn about the centre of the box, so the box need
                    // not be square. With rows 1..3 and columns 1..5, row 1, column 2 maps to row
                    // 3, column 4.
                    int new_button_y = Button_X_max + Button_X_min - button_y;
                    int new_button_x = Button_Y_max + Button_Y_min - button_x;

                    if (!Spielfeld[(new_button_y - 1) * Stein.Spaltenanzahl + new_button_x - 1])
                    {
                        rueckgabewert = false;
                        break;
                    }
                }
            }

            return rueckgabewert;
        }


		//die einzelnen Symmetrieberechnungen
        public void symmetrieberechnung()
        {
            // minimax is called before any of the checks below, all of which read the Button_X and
            // Button_Y bounds.
            minimax();

            //y-Achse
            y_symmetrisch();

            //x-Achse
            x_symmetrisch();

            //Diagonal-Spiegelung von unten links nach oben rechts
            diagonal_loru_symmetrisch();

            //Diagonal-Spiegelung von oben links nach unten rechts
            diagonal_luro_symmetrisch();

            //Rotation 90 Grad im Center
            rotations90_symmetrisch();

            //Rotation 180 Grad am Corner
            rotations180_symmetrisch();
        }


		//Prozedur überprüft, ob der Stein 1 und der Stein 2 von ihrer Lage auf dem Schachbrettmuster symmetrisch sind
        public bool paritaet(bool stein1_paritaet, bool stein2_paritaet, int button1, int button2)
        {
            // Starts false. It becomes true only through one of the branches below.
            bool rueckgabewert = false;

            //Überprüfung, ob schachbrettmuster aktiv ist
            if (!Schach.schachbrettmuster)
            {
                // With the chessboard pattern switched off, every pair of pieces is accepted.
                rueckgabewert = true;
            }
            else
            {
                // Splits a 1-based button number into row, column and sheet, where a sheet holds
                // Spaltenanzahl * Zeilenanzahl buttons. With 10 columns and 6 rows, button 12
                // gives offset 11, so row 2, column 2, sheet 1.
                int button1_row = (button1 - 1) % (Stein.Spaltenanzahl * Stein.Zeilenanzahl) / Stein.Spaltenanzahl + 1;
                int button1_col = (button1 - 1) % (Stein.Spaltenanzahl * Stein.Zeilenanzahl) % Stein.Spaltenanzahl + 1;
                int button1_sheet = (button1 - 1) / (Stein.Spaltenanzahl * Stein.Zeilenanzahl) + 1;

                int button2_row = (button2 - 1) % (Stein.Spaltenanzahl * Stein.Zeilenanzahl) / Stein.Spaltenanzahl + 1;
                int button2_col = (button2 - 1) % (Stein.Spaltenanzahl * Stein.Zeilenanzahl) % Stein.Spaltenanzahl + 1;
                int button2_sheet = (button2 - 1) / (Stein.Spaltenanzahl * Stein.Zeilenanzahl) + 1;

                // The parity of row + column + sheet gives a square's colour in the pattern, so
                // the parity of this difference tells whether the two squares share a colour.
                // Button 1 (sum 3) against button 12 (sum 5) gives -2.
                int sum_button = button1_row + button1_col + button1_sheet - (button2_row + button2_col + button2_sheet);

                // Adding the even number 10000 keeps the parity and makes any difference above
                // -10000 non-negative before % 2. For example, -2 becomes 9998.
                sum_button += 10000;

                // Pieces with equal parity flags need squares of the same colour (even
                // difference). Pieces with different flags need squares of opposite colour (odd
                // difference).
                if (stein1_paritaet == stein2_paritaet)
                {
                    if (sum_button % 2 == 0)
                    {
                        rueckgabewert = true;
                    }
                }
                else
                {
                    if (sum_button % 2 != 0)
                    {
                        rueckgabewert = true;
                    }
                }
            }

            return rueckgabewert;
        }


        //Prozedur zum initiieren des Schachbrett-Löser-Algorithmus
        public void Schachbrettloesung1()
        {
            // Matrix must be filled before knotenErzeugen and solve run. Schachbrettloesung2
            // differs only in using matrixErzeugenSchachbrett2.
            matrixErzeugenSchachbrett1();

            knotenErzeugen();

            solve();
        }

        //Prozedur zum initiieren des Schachbrett-Löser-Algorithmus
        public void Schachbrettloesung2()
        {
            matrixErzeugenSchachbrett2();

            knotenErzeugen();

            solve();
        }


		//Prozedur zum initiieren des Schachbrett-Löser-Algorithmus, wenn 13 Steine verwendet werden
		public void Schachbrettloesung_13_1()
        {
            // Same sequence as Schachbrettloesung1, but it uses the _13 variants of matrix
            // building, node building and search.
            matrixErzeugen_13_Schach_1();

            knotenErzeugen_13();

            solve_13();
        }

        //Prozedur zum initiieren des Schachbrett-Löser-Algorithmus, wenn 13 Steine verwendet werden
        public void Schachbrettloesung_13_2()
        {
            matrixErzeugen_13_Schach_2();

            knotenErzeugen_13();

            solve_13();
        }


		//Prozedur zum Erzeugen der Matrix
		public void matrixErzeugenSchachbrett1()
        {
            // Runs before any row is written, because the rows below look up columns through
            // ButtonnummernReverse.
            ButtonnummernUmrechnen();

            //-[x1, y1, x2, y2, x3, y3, x4, y4, x5, y5]
            //Stein 1
            Stein stein1 = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);

            //Stein 2
            Stein stein2 = new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5);
            // The first constructor argument is the piece Id, which later selects Matrix column Id
            // - 1. The next ten are x, y pairs for the five squares, and every orientation here
            // starts with (1, 1). Piece 1 has one orientation, piece 2 two, pieces 3 to 7 four
            // each and pieces 8 to 12 eight each, 63 in all.
            Stein stein3 = new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1);

            //Stein 3
            Stein stein4 = new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2);
            Stein stein5 = new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1);
            Stein stein6 = new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0);
            Stein stein7 = new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3);

            //Stein 4
            Stein stein8 = new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3);
            Stein stein9 = new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1);
            Stein stein10 = new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1);
            Stein stein11 = new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1);

            //Stein 5
            Stein stein12 = new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3);
            Stein stein13 = new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1);
            Stein stein14 = new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1);
            Stein stein15 = new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3);

            //Stein 6
            Stein stein16 = new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3);
            Stein stein17 = new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1);
            Stein stein18 = new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1);
            Stein stein19 = new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3);

            //Stein 7
            Stein stein20 = new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3);
            Stein stein21 = new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1);
            Stein stein22 = new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1);
            Stein stein23 = new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1);

            //Stein 8
            Stein stein24 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2);
            // stein24 to stein31 are the eight orientations of piece 8. They are the only entries
            // that change between the SteinArray branches below.
            Stein stein25 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2);
            Stein stein26 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0);
            Stein stein27 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4);
            Stein stein28 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0);
            Stein stein29 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2);
            Stein stein30 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2);
            Stein stein31 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4);

            //Stein 9
            Stein stein32 = new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2);
            Stein stein33 = new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1);
            Stein stein34 = new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0);
            Stein stein35 = new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3);
            Stein stein36 = new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0);
            Stein stein37 = new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1);
            Stein stein38 = new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3);
            Stein stein39 = new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3);

            //Stein 10
            Stein stein40 = new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2);
            Stein stein41 = new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2);
            Stein stein42 = new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0);
            Stein stein43 = new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4);
            Stein stein44 = new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0);
            Stein stein45 = new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2);
            Stein stein46 = new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2);
            Stein stein47 = new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4);

            //Stein 11
            Stein stein48 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2);
            Stein stein49 = new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0);
            Stein stein50 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0);
            Stein stein51 = new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2);
            Stein stein52 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0);
            Stein stein53 = new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0);
            Stein stein54 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2);
            Stein stein55 = new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2);

            //Stein 12
            Stein stein56 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2);
            Stein stein57 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0);
            Stein stein58 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0);
            Stein stein59 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2);
            Stein stein60 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0);
            Stein stein61 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0);
            Stein stein62 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2);
            Stein stein63 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2);

            // Row counter for Matrix. It is reset here so each build starts writing at row 0.
            AnzahlZeilen = 0;

            // Each row has 72 columns: columns 0 to 11 are the piece Ids 1 to 12, and the
            // remaining columns are board squares. A fresh array means rows from an earlier build
            // do not remain.
            Matrix = new int[10000, 72];

            // Each check runs once here, and the branch tests below reuse the stored results.
            bool y_symmetrisch = this.y_symmetrisch();
            bool x_symmetrisch = this.x_symmetrisch();
            bool diagonal_loru_symmetrisch = this.diagonal_loru_symmetrisch();
            bool diagonal_luro_symmetrisch = this.diagonal_luro_symmetrisch();
            bool rotations90_symmetrisch = this.rotations90_symmetrisch();
            bool rotations180_symmetrisch = this.rotations180_symmetrisch();


            // The branches are tested top to bottom and the first match wins. A board mirrored on
            // both axes and on the rising diagonal keeps only stein24, giving 57 orientations.
            if (y_symmetrisch & x_symmetrisch & diagonal_loru_symmetrisch)
            {
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, 
                stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                stein21, stein22, stein23, stein24, stein32, stein33, stein34, stein35, stein36, stein37, stein38,
                stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46, stein47, stein48, stein49,
                stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57, stein58, stein59, stein60,
                stein61, stein62, stein63 };
            }
            else if (y_symmetrisch & x_symmetrisch || diagonal_loru_symmetrisch & diagonal_luro_symmetrisch)
            {
                // & binds tighter than ||, so this reads (y and x) or (both diagonals). Piece 8
                // keeps stein24 and stein25, giving 58 orientations.
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, 
                stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                stein21, stein22, stein23, stein24, stein25, stein32, stein33, stein34, stein35, stein36, stein37,
                stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46, stein47, stein48,
                stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57, stein58, stein59,
                stein60, stein61, stein62, stein63 };
            }
            else if (rotations90_symmetrisch)
            {
                // With 90 degree rotation symmetry, piece 8 keeps stein24 and stein28.
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, 
                stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                stein21, stein22, stein23, stein24, stein28, stein32, stein33, stein34, stein35, stein36, stein37,
                stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46, stein47, stein48,
                stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57, stein58, stein59,
                stein60, stein61, stein62, stein63 };
            }
            else if (y_symmetrisch || x_symmetrisch || diagonal_loru_symmetrisch || diagonal_luro_symmetrisch)
            {
                // Reached when exactly one kind of mirror holds or the earlier pairs do not. Piece
                // 8 keeps stein24 to stein27, giving 60 orientations.
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, 
                stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                stein21, stein22, stein23, stein24, stein25, stein26, stein27, stein32, stein33, stein34, stein35,
                stein36, stein37, stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46,
                stein47, stein48, stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57,
                stein58, stein59, stein60, stein61, stein62, stein63 };
            }
            else if (rotations180_symmetrisch)
            {
                // With only half-turn symmetry, piece 8 keeps stein24, stein25, stein28 and
                // stein29.
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, 
                stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                stein21, stein22, stein23, stein24, stein25, stein28, stein29, stein32, stein33, stein34, stein35,
                stein36, stein37, stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46,
                stein47, stein48, stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57,
                stein58, stein59, stein60, stein61, stein62, stein63 };
            }
            else //Darstellung mit allen Steinen
            {
                // With no symmetry found, all 63 orientations are used.
                SteinArray = new Stein[] { stein1,  stein2,  stein3,  stein4,  stein5,  stein6,  stein7,  stein8,  stein9,
                 stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20, stein21,
                 stein22, stein23, stein24, stein25, stein26, stein27, stein28, stein29, stein30, stein31, stein32, stein33,
                 stein34, stein35, stein36, stein37, stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45,
                 stein46, stein47, stein48, stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57,
                 stein58, stein59, stein60, stein61, stein62, stein63 };
            }

            // Each orientation gets Spaltenanzahl * Zeilenanzahl passes. j only counts the passes,
            // and the position change comes from move() at the end of each pass.
            for (int i = 0; i < SteinArray.Length; i++)
            {
                for (int j = 1; j <= Stein.Spaltenanzahl * Stein.Zeilenanzahl; j++)
                {
                    // && stops at the first false. paritaet1, which indexes an array with ButtonW1
                    // - 1, therefore only runs for positions that passed IstImSpielfeld and
                    // SteinIstInFigur.
                    if (SteinArray[i].IstImSpielfeld() && SteinIstInFigur(SteinArray[i]) && paritaet1(SteinArray[i]) && speedy_13(SteinArray[i]))
                    {
                        // Marks the piece column. Piece Id 1 sets column 0 and Id 12 sets column
                        // 11.
                        Matrix[AnzahlZeilen, SteinArray[i].Id - 1] = 1;
                        // ButtonnummernReverse turns the button number into a square index, and +
                        // 12 moves it past the 12 piece columns. Each accepted row therefore has
                        // six ones: one piece and five squares.
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW1 - 1] + 12] = 1; //12 = Index der Buttons - Index der Buttons = Id der Buttons + 12
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW2 - 1] + 12] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW3 - 1] + 12] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW4 - 1] + 12] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW5 - 1] + 12] = 1;
                        // Only accepted placements advance the row. More than 10000 accepted
                        // placements would run past the first dimension of Matrix and throw
                        // IndexOutOfRangeException.
                        AnzahlZeilen++;
                    }
                    // Called after every test, accepted or not, so the next pass tests the next
                    // position produced by move.
                    SteinArray[i].move();



                }
            }
        }


		//Prozedur zum Erzeugen der Matrix
		public void matrixErzeugenSchachbrett2()
        {
            //-[x1, y1, x2, y2, x3, y3, x4, y4, x5, y5]
            //Stein 1
            Stein stein1 = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);

            //Stein 2
            Stein stein2 = new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5);
            // Builds the same 63 orientations as matrixErzeugenSchachbrett1. It differs in three
            // ways: it does not call ButtonnummernUmrechnen first, it filters with paritaet2
            // instead of paritaet1, and it uses speedy instead of speedy_13.
            Stein stein3 = new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1);

            //Stein 3
            Stein stein4 = new Stein(3, 1, 1, 1, 2, 1, 3, 2, 2, 3, 2);
            Stein stein5 = new Stein(3, 1, 1, 2, 1, 3, 1, 2, 0, 2, -1);
            Stein stein6 = new Stein(3, 1, 1, 1, 0, 1, -1, 0, 0, -1, 0);
            Stein stein7 = new Stein(3, 1, 1, 0, 1, -1, 1, 0, 2, 0, 3);

            //Stein 4
            Stein stein8 = new Stein(4, 1, 1, 2, 1, 2, 2, 2, 3, 1, 3);
            Stein stein9 = new Stein(4, 1, 1, 1, 0, 2, 0, 3, 0, 3, 1);
            Stein stein10 = new Stein(4, 1, 1, 0, 1, 0, 0, 0, -1, 1, -1);
            Stein stein11 = new Stein(4, 1, 1, 1, 2, 0, 2, -1, 2, -1, 1);

            //Stein 5
            Stein stein12 = new Stein(5, 1, 1, 2, 1, 3, 1, 3, 2, 3, 3);
            Stein stein13 = new Stein(5, 1, 1, 1, 0, 1, -1, 2, -1, 3, -1);
            Stein stein14 = new Stein(5, 1, 1, 0, 1, -1, 1, -1, 0, -1, -1);
            Stein stein15 = new Stein(5, 1, 1, 1, 2, 1, 3, 0, 3, -1, 3);

            //Stein 6
            Stein stein16 = new Stein(6, 1, 1, 2, 1, 2, 2, 3, 2, 3, 3);
            Stein stein17 = new Stein(6, 1, 1, 1, 0, 2, 0, 2, -1, 3, -1);
            Stein stein18 = new Stein(6, 1, 1, 0, 1, 0, 0, -1, 0, -1, -1);
            Stein stein19 = new Stein(6, 1, 1, 1, 2, 0, 2, 0, 3, -1, 3);

            //Stein 7
            Stein stein20 = new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3);
            Stein stein21 = new Stein(7, 1, 1, 2, 1, 2, 0, 2, -1, 3, -1);
            Stein stein22 = new Stein(7, 1, 1, 1, 0, 2, 0, 3, 0, 3, -1);
            Stein stein23 = new Stein(7, 1, 1, 0, 1, 0, 0, 0, -1, -1, -1);

            //Stein 8
            Stein stein24 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 2);
            Stein stein25 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 2, -2);
            Stein stein26 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 0);
            Stein stein27 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 0, 4);
            Stein stein28 = new Stein(8, 1, 1, 2, 1, 3, 1, 4, 1, 4, 0);
            Stein stein29 = new Stein(8, 1, 1, 1, 0, 1, -1, 1, -2, 0, -2);
            Stein stein30 = new Stein(8, 1, 1, 0, 1, -1, 1, -2, 1, -2, 2);
            Stein stein31 = new Stein(8, 1, 1, 1, 2, 1, 3, 1, 4, 2, 4);

            //Stein 9
            Stein stein32 = new Stein(9, 1, 1, 2, 1, 2, 2, 2, 3, 3, 2);
            Stein stein33 = new Stein(9, 1, 1, 1, 0, 2, 0, 3, 0, 2, -1);
            Stein stein34 = new Stein(9, 1, 1, 0, 1, 0, 0, 0, -1, -1, 0);
            Stein stein35 = new Stein(9, 1, 1, 1, 2, 0, 2, -1, 2, 0, 3);
            Stein stein36 = new Stein(9, 1, 1, 2, 1, 2, 0, 2, -1, 3, 0);
            Stein stein37 = new Stein(9, 1, 1, 1, 0, 0, 0, -1, 0, 0, -1);
            Stein stein38 = new Stein(9, 1, 1, 0, 1, 0, 2, -1, 2, 0, 3);
            Stein stein39 = new Stein(9, 1, 1, 1, 2, 2, 2, 3, 2, 2, 3);

            //Stein 10
            Stein stein40 = new Stein(10, 1, 1, 2, 1, 2, 2, 3, 2, 4, 2);
            Stein stein41 = new Stein(10, 1, 1, 1, 0, 2, 0, 2, -1, 2, -2);
            Stein stein42 = new Stein(10, 1, 1, 0, 1, 0, 0, -1, 0, -2, 0);
            Stein stein43 = new Stein(10, 1, 1, 1, 2, 0, 2, 0, 3, 0, 4);
            Stein stein44 = new Stein(10, 1, 1, 2, 1, 2, 0, 3, 0, 4, 0);
            Stein stein45 = new Stein(10, 1, 1, 1, 0, 0, 0, 0, -1, 0, -2);
            Stein stein46 = new Stein(10, 1, 1, 0, 1, 0, 2, -1, 2, -2, 2);
            Stein stein47 = new Stein(10, 1, 1, 1, 2, 2, 2, 2, 3, 2, 4);

            //Stein 11
            Stein stein48 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 2, 2, 2);
            Stein stein49 = new Stein(11, 1, 1, 1, 0, 1, -1, 2, -1, 2, 0);
            Stein stein50 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 0, 0, 0);
            Stein stein51 = new Stein(11, 1, 1, 1, 2, 1, 3, 0, 3, 0, 2);
            Stein stein52 = new Stein(11, 1, 1, 2, 1, 3, 1, 3, 0, 2, 0);
            Stein stein53 = new Stein(11, 1, 1, 1, 0, 1, -1, 0, -1, 0, 0);
            Stein stein54 = new Stein(11, 1, 1, 0, 1, -1, 1, -1, 2, 0, 2);
            Stein stein55 = new Stein(11, 1, 1, 1, 2, 1, 3, 2, 3, 2, 2);

            //Stein 12
            Stein stein56 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 2);
            Stein stein57 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 2, 0);
            Stein stein58 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 0);
            Stein stein59 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 0, 2);
            Stein stein60 = new Stein(12, 1, 1, 2, 1, 3, 1, 4, 1, 2, 0);
            Stein stein61 = new Stein(12, 1, 1, 1, 0, 1, -1, 1, -2, 0, 0);
            Stein stein62 = new Stein(12, 1, 1, 0, 1, -1, 1, -2, 1, 0, 2);
            Stein stein63 = new Stein(12, 1, 1, 1, 2, 1, 3, 1, 4, 2, 2);

            // Resets the row counter so rows are written from 0 again.
            AnzahlZeilen = 0;

            // Fresh 10000 by 72 array, with the same column layout as in
            // matrixErzeugenSchachbrett1.
            Matrix = new int[10000, 72];

            // Same symmetry checks, evaluated once each, reading the current bounds.
            bool y_symmetrisch = this.y_symmetrisch();
            bool x_symmetrisch = this.x_symmetrisch();
            bool diagonal_loru_symmetrisch = this.diagonal_loru_symmetrisch();
            bool diagonal_luro_symmetrisch = this.diagonal_luro_symmetrisch();
            bool rotations90_symmetrisch = this.rotations90_symmetrisch();
            bool rotations180_symmetrisch = this.rotations180_symmetrisch();


            // Same branch order and the same piece 8 subsets as in matrixErzeugenSchachbrett1, so
            // both variants see the same orientation list for a given board.
            if (y_symmetrisch & x_symmetrisch & diagonal_loru_symmetrisch)
            {
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9,
                 stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                 stein21, stein22, stein23, stein24, stein32, stein33, stein34, stein35, stein36, stein37, stein38,
                 stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46, stein47, stein48, stein49,
                 stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57, stein58, stein59, stein60,
                 stein61, stein62, stein63 };
            }
            else if (y_symmetrisch & x_symmetrisch || diagonal_loru_symmetrisch & diagonal_luro_symmetrisch)
            {
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9,
                 stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                 stein21, stein22, stein23, stein24, stein25, stein32, stein33, stein34, stein35, stein36, stein37,
                 stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46, stein47, stein48,
                 stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57, stein58, stein59,
                 stein60, stein61, stein62, stein63 };
            }
            else if (rotations90_symmetrisch)
            {
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, 
                stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                stein21, stein22, stein23, stein24, stein28, stein32, stein33, stein34, stein35, stein36, stein37,
                stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46, stein47, stein48,
                stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57, stein58, stein59,
                stein60, stein61, stein62, stein63 };
            }
            else if (y_symmetrisch || x_symmetrisch || diagonal_loru_symmetrisch || diagonal_luro_symmetrisch)
            {
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9,
                 stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                 stein21, stein22, stein23, stein24, stein25, stein26, stein27, stein32, stein33, stein34, stein35,
                 stein36, stein37, stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46,
                 stein47, stein48, stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57,
                 stein58, stein59, stein60, stein61, stein62, stein63 };
            }
            else if (rotations180_symmetrisch)
            {
                SteinArray = new Stein[] { stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, 
                stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20,
                stein21, stein22, stein23, stein24, stein25, stein28, stein29, stein32, stein33, stein34, stein35,
                stein36, stein37, stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46,
                stein47, stein48, stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57,
                stein58, stein59, stein60, stein61, stein62, stein63 };
            }
            else //Darstellung mit allen Steinen
            {
                SteinArray = new Stein[] { stein1,  stein2,  stein3,  stein4,  stein5,  stein6,  stein7,  stein8,  stein9,
                stein10, stein11, stein12, stein13, stein14, stein15, stein16, stein17, stein18, stein19, stein20, stein21,
                stein22, stein23, stein24, stein25, stein26, stein27, stein28, stein29, stein30, stein31, stein32, stein33,
                stein34, stein35, stein36, stein37, stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45,
                stein46, stein47, stein48, stein49, stein50, stein51, stein52, stein53, stein54, stein55, stein56, stein57,
                stein58, stein59, stein60, stein61, stein62, stein63 };
            }

            // Every orientation is stepped through Spaltenanzahl * Zeilenanzahl positions.
            for (int i = 0; i < SteinArray.Length; i++)
            {
                for (int j = 1; j <= Stein.Spaltenanzahl * Stein.Zeilenanzahl; j++)
                {
                    // The filters short-circuit in order: field, figure, chessboard variant 2
                    // parity, then speedy.
                    if (SteinArray[i].IstImSpielfeld() && SteinIstInFigur(SteinArray[i]) && paritaet2(SteinArray[i]) && speedy(SteinArray[i]))
                    {
                        Matrix[AnzahlZeilen, SteinArray[i].Id - 1] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW1 - 1] + 12] = 1; //12 = Index der Buttons - Index der Buttons = Id der Buttons + 12
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW2 - 1] + 12] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW3 - 1] + 12] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW4 - 1] + 12] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW5 - 1] + 12] = 1;
                        AnzahlZeilen++;
                    }
                    // The piece advances on every pass, whether or not a row was written.
                    SteinArray[i].move();
                }
            }
        }


        //Prozedur überprüft, ob der Stein 1 symmetrisch zu seiner Position auf der Schachbrett1 - Variante ist
        public bool paritaet1(Stein Stein)
        {
            // Starts false. It becomes true for Id 13 or when the piece's flag matches the colour
            // of its ButtonW1 square.
            bool rueckgabewert = false;
            bool sheet = false;
            // Holds one colour per button index. Stein.Buttonanzahl here reaches the static member
            // through the parameter name.
            bool[] sheet_array = new bool[Stein.Buttonanzahl];

            // Marks every odd 0-based index as true, so an even button number maps to true. With
            // an odd Buttonanzahl, the last index stays false.
            for (int i = 0; i < Stein.Buttonanzahl / 2; i++)
            {
                sheet_array[2 * i + 1] = true;
            }

            // Picks the Schach parity flag for pieces 1 to 12. Any Id outside 1 to 13 leaves sheet
            // false, so such a piece passes only when ButtonW1 is odd.
            switch (Stein.Id)
            {
                case 1:
                    sheet = Schach.x_paritaet;
                    break;
                case 2:
                    sheet = Schach.i_paritaet;
                    break;
                case 3:
                    sheet = Schach.t_paritaet;
                    break;
                case 4:
                    sheet = Schach.u_paritaet;
                    break;
                case 5:
                    sheet = Schach.v_paritaet;
                    break;
                case 6:
                    sheet = Schach.w_paritaet;
                    break;
                case 7:
                    sheet = Schach.z_paritaet;
                    break;
                case 8:
                    sheet = Schach.f_paritaet;
                    break;
                case 9:
                    sheet = Schach.l_paritaet;
                    break;
                case 10:
                    sheet = Schach.n_paritaet;
                    break;
                case 11:
                    sheet = Schach.p_paritaet;
                    break;
                case 12:
                    sheet = Schach.y_paritaet;
                    break;
                // Piece 13 is accepted whatever square it covers. The condition below also repeats
                // this through Stein.Id == 13.
                case 13: //der 13. Stein - der Join-Stein ist immer symmetrisch
                    rueckgabewert = true;
                    break;
            }

            // Only the first square ButtonW1 is compared. For example, with the flag true and
            // ButtonW1 = 4, index 3 is true, so the placement passes.
            if (sheet == sheet_array[Stein.ButtonW1 - 1] || Stein.Id == 13)
            {
                rueckgabewert = true;
            }

            return rueckgabewert;
        }


		//Prozedur überprüft, ob der Stein 1 symmetrisch zu seiner Position auf der Schachbrett2 - Variante ist
        public bool paritaet2(Stein Stein)
        {
            // Same setup as paritaet1. Only the final comparison is inverted.
            bool rueckgabewert = false;
            bool sheet = false;
            bool[] sheet_array = new bool[Stein.Buttonanzahl];

            for (int i = 0; i < Stein.Buttonanzahl / 2; i++)
            {
                // Same colouring as in paritaet1: odd indices, which are even button numbers, are
                // true.
                sheet_array[2 * i + 1] = true;
            }

            switch (Stein.Id)
            {
                case 1:
                    sheet = Schach.x_paritaet;
                    break;
                case 2:
                    sheet = Schach.i_paritaet;
                    break;
                case 3:
                    sheet = Schach.t_paritaet;
                    break;
                case 4:
                    sheet = Schach.u_paritaet;
                    break;
                case 5:
                    sheet = Schach.v_paritaet;
                    break;
                case 6:
                    sheet = Schach.w_paritaet;
                    break;
                case 7:
                    sheet = Schach.z_paritaet;
                    break;
                case 8:
                    sheet = Schach.f_paritaet;
                    break;
                case 9:
                    sheet = Schach.l_paritaet;
                    break;
                case 10:
                    sheet = Schach.n_paritaet;
                    break;
                case 11:
                    sheet = Schach.p_paritaet;
                    break;
                case 12:
                    sheet = Schach.y_paritaet;
                    break;
                case 13: //der 13. Stein - der Join-Stein ist immer symmetrisch
                    rueckgabewert = true;
                    break;
            }

            // Accepts the placement when the flag differs from the square colour. With the flag
            // true and ButtonW1 = 4 it fails here, where paritaet1 would pass it.
            if (sheet != sheet_array[Stein.ButtonW1 - 1] || Stein.Id == 13) //in Schach 2 gerade andersherum als in Schach 1
            {
                rueckgabewert = true;
            }

            return rueckgabewert;
        }


        //Prozedur zum Finden der Lösungs-Steinlagen auf dem Spielfeld
        public void solve_13()
        {
            // When the header ring has no column left beside Header[0], every column is covered
            // and the rows in LoesungenNode form a solution. It is stored under the current count
            // before the count is raised.
            if (Header[0].right == Header[0])
            {
                LoesungSpeichern_13(AnzahlLoesungen);
                AnzahlLoesungen++;
                lblLoesungenGefunden.Text = AnzahlLoesungen.ToString();
                // Lets the form handle pending messages, so the label update is shown while the
                // recursion continues.
                Application.DoEvents();
            }

            // A return value of 0 means no column is chosen, and this level ends. The nonzero
            // index picks the column to branch on.
            if (GetShortestColumn(Header[0]) != 0)
            {
                Node c = Header[GetShortestColumn(Header[0])];

                // Removes the chosen column before trying its rows. It is put back only at the
                // end, after every row has been tried.
                c.remove(Header);  //Deckung wählen

                Node r = c.bottom;

                while (r != c)
                {
                    // i1 is the shared search depth, so LoesungenNode[0..i1-1] holds the rows
                    // chosen on the current path.
                    LoesungenNode[i1] = r;
                    i1++;

                    // Removes every other column this row covers, walking right around the row
                    // until it returns to r.
                    for (Node j = r.right; j != r; j = j.right)
                    {
                        Header[j.col].remove(Header); //Ausschlussmenge löschen
                    }

                    // Searches the reduced matrix. On return, the links are in the same state as
                    // before the call.
                    solve_13();

                    // Walks left, the reverse of the removal order. Linked-list removals can only
                    // be undone correctly in that order.
                    for (Node j = r.left; j != r; j = j.left)
                    {
                        Header[j.col].restore(Header);
                    }

                    // Moves to the next row in the column. The loop ends when it wraps back to the
                    // header c.
                    r = r.bottom;

                    // Undoes the depth increase from above, so the next row overwrites the same
                    // LoesungenNode slot.
                    i1--;
                }

                // Puts the chosen column back, leaving Header as this call found it for the
                // caller's own restore steps.
                c.restore(Header);
            }
        }


    }

}
