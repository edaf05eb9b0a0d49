/*
 * Lets the user draw a figure on a board of Stein.Buttonanzahl fields, move it, save and load it,
 * and build the 0/1 matrix the solver reads. The figure lives in the bool array Spielfeld, with
 * AnzahlGesetzterFelder counting its set fields. clear2 recolours the buttons from Spielfeld and
 * clear3 shows the counter, so every change to either should go through them. Most handlers act
 * only while LoesenIstFertig is true, which keeps the board still during a solve.
 * matrixErzeugen_13 fills Matrix, Buttonnummern and ButtonnummernReverse, and LoesungSpeichern_13
 * reads those back, so it must run after them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Pentomino2D
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Turns the thirteen Matrix rows named by LoesungenNode[0..12].row into Steins stored
        /// under Loesung[loesungsnummer]. Each row has one set column among 0..12, which gives the
        /// piece Id, and its set columns from 13 on, which give the covered fields. Needs at least
        /// 13 LoesungenNode entries and a Matrix built by matrixErzeugen_13 for the current figure.
        /// </summary>
        public void LoesungSpeichern_13(int loesungsnummer)
        {
            // Shared by all thirteen rows and never reset, so a row with only four cells leaves
            // its fifth slot holding a value from an earlier row.
            int[] tempButton = new int[5];
            Stein stein1 = new Stein();
            Stein stein2 = new Stein();
            Stein stein3 = new Stein();
            Stein stein4 = new Stein();
            Stein stein5 = new Stein();
            Stein stein6 = new Stein();
            Stein stein7 = new Stein();
            Stein stein8 = new Stein();
            Stein stein9 = new Stein();
            Stein stein10 = new Stein();
            Stein stein11 = new Stein();
            Stein stein12 = new Stein();
            Stein stein13 = new Stein();

            // Each slot starts as a blank Stein, so any Id that no row supplies still holds an
            // object rather than null.
            Loesung[loesungsnummer] = new EineLoesung(stein1, stein2, stein3, stein4, stein5, stein6, stein7, stein8, stein9, stein10, stein11, stein12, stein13);

            for (int i = 0; i < 13; i++)
            {
                Stein tmp = new Stein();
                // k counts the covered cells of this row: five for a pentomino, four for piece 13,
                // whose fifth square repeats its fourth, as in its Stein.
                int k = 0;
                // matrixErzeugen_13 sets exactly one of these piece columns per row, at Id - 1, so
                // this loop finds that Id.
                for (int j = 0; j < 13; j++)
                {
                    if (Matrix[LoesungenNode[i].row, j] == 1)
                    {
                        tmp.Id = j + 1;
                    }
                }
                // Columns 13 to 76 are the 64 compact cell numbers. Adding 1 to Buttonnummern
                // turns them back into the 1-based field numbers that ButtonW holds. Example: if
                // field 12 is the third set field, its compact number is 2 and its column is 15.
                // Buttonnummern[2] + 1 = 13, which matches the ButtonW - 1 = 12 lookup in
                // matrixErzeugen_13.
                for (int j = 13; j < 77; j++)
                {
                    if (Matrix[LoesungenNode[i].row, j] == 1)
                    {
                        tempButton[k] = Buttonnummern[j - 13] + 1;
                        k++;
                    }
                }
                tmp.ButtonW1 = tempButton[0];
                tmp.ButtonW2 = tempButton[1];
                tmp.ButtonW3 = tempButton[2];
                tmp.ButtonW4 = tempButton[3];
                // k - 1 picks the last cell actually found in this row: index 4 for five cells,
                // index 3 for four. This keeps the stale tempButton[4] from being used.
                tmp.ButtonW5 = tempButton[k - 1];
                switch (tmp.Id)
                {
                    case 1:
                        Loesung[loesungsnummer].Stein1 = tmp.copy();
                        break;
                    case 2:
                        Loesung[loesungsnummer].Stein2 = tmp.copy();
                        break;
                    case 3:
                        Loesung[loesungsnummer].Stein3 = tmp.copy();
                        break;
                    case 4:
                        Loesung[loesungsnummer].Stein4 = tmp.copy();
                        break;
                    case 5:
                        Loesung[loesungsnummer].Stein5 = tmp.copy();
                        break;
                    case 6:
                        Loesung[loesungsnummer].Stein6 = tmp.copy();
                        break;
                    case 7:
                        Loesung[loesungsnummer].Stein7 = tmp.copy();
                        break;
                    case 8:
                        Loesung[loesungsnummer].Stein8 = tmp.copy();
                        break;
                    case 9:
                        Loesung[loesungsnummer].Stein9 = tmp.copy();
                        break;
                    case 10:
                        Loesung[loesungsnummer].Stein10 = tmp.copy();
                        break;
                    case 11:
                        Loesung[loesungsnummer].Stein11 = tmp.copy();
                        break;
                    case 12:
                        Loesung[loesungsnummer].Stein12 = tmp.copy();
                        break;
                    case 13:
                        Loesung[loesungsnummer].Stein13 = tmp.copy();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes Spielfeld as one line of '1' for set fields and '0' for empty ones, in field
        /// order, to a .pzn file chosen by the user. Cancelling the dialog writes nothing.
        /// </summary>
        public void SpeichernUnter()
        {
            string figur = "";
            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                if (Spielfeld[i] == true)
                {
                    figur = figur + "1";
                }
                else
                {
                    figur = figur + "0";
                }
            }

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "*.pzn";
            saveFileDialog1.Filter = "PZN Dateien|*.pzn";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.Filter.Length > 0)
            {
                // File.CreateText overwrites an existing file of that name.
                StreamWriter sw = File.CreateText(saveFileDialog1.FileName);
                // The Windows line ending is written explicitly, so a file written here has 500
                // characters plus "\r\n" on every host; Oeffnen checks for exactly that length of
                // 502.
                sw.Write(figur + "\r\n");
                sw.Close();
            }
        }

        /// <summary>
        /// Loads a figure saved by SpeichernUnter. Files of any other length are rejected with a
        /// message and leave the board unchanged.
        /// </summary>
        public void Oeffnen()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = "*.pzn";
            openFileDialog.Filter = "PZN Dateien|*.pzn";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string datenString = File.ReadAllText(openFileDialog.FileName);
                // File.ReadAllText keeps the line break, so a file whose line ends in "\n" alone
                // has 501 characters and fails this check.
                if (datenString.Length == 502)
                {
                    // clear() sets the counter to 0 first, so the increments below count only the
                    // loaded fields. It also hides the solution display of any earlier figure.
                    clear();
                    int i;
                    for (i = 0; i < Stein.Buttonanzahl; i++)
                    {
                        // Every character other than '1', including '0', leaves the field empty.
                        if (datenString[i] == '1')
                        {
                            Spielfeld[i] = true;
                            AnzahlGesetzterFelder++;
                        }
                        else
                        {
                            Spielfeld[i] = false;
                        }

                    }
                    // Recolours the buttons, then updates the counter label the same way clear3
                    // does: green at exactly 45, otherwise dark red.
                    clear2();
                    lbl_gesetzte_Felder.Text = AnzahlGesetzterFelder.ToString();
                    if (AnzahlGesetzterFelder == 45)
                    {
                        lbl_gesetzte_Felder.ForeColor = Color.Green;
                    }
                    else
                    {
                        lbl_gesetzte_Felder.ForeColor = Color.DarkRed;
                    }

                }
                else MessageBox.Show("Die Datei konnte nicht geöffnet werden!");
            }
        }

        /// <summary>
        /// Loads one of the built-in figures. Reads the first Stein.Buttonanzahl characters of
        /// figur, so a shorter string throws IndexOutOfRangeException. '1' sets a field and any
        /// other character leaves it empty.
        /// </summary>
        public void beispielfigur(string figur)
        {
            // clear() must come first, because the loop only increments AnzahlGesetzterFelder and
            // relies on it starting at 0.
            clear();
            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                if (figur[i] == '1')
                {
                    Spielfeld[i] = true;
                    AnzahlGesetzterFelder++;
                }
                else
                {
                    Spielfeld[i] = false;
                }
            }
            clear2();
            clear3();
        }

        /// <summary>
        /// Leert das Spielfeld und blendet die Anzeige der Lösungen aus.
        /// </summary>
        public void clear()
        {
            // Spielfeld is emptied and the counter zeroed before clear2 and clear3 run, so the
            // buttons turn white and the label shows 0 in dark red.
            Array.Clear(Spielfeld, 0, Spielfeld.Length);
            AnzahlGesetzterFelder = 0;
            clear2();
            clear3();
            lblLoesungenGefunden.Visible = false;
            btnVor.Visible = false;
            btnZurueck.Visible = false;
        }

        /// <summary>
        /// Färbt jeden Button nach Spielfeld; mit Schachbrettmuster wechseln die Felder der Figur
        /// zwischen zwei Farben wie auf einem Schachbrett.
        /// </summary>
        public void clear2()
        {
            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                // Empty fields are always white, whatever the pattern setting. Example with the
                // pattern on: set field 3 is DimGray, set field 4 is Silver.
                if (!Spielfeld[i])
                {
                    Spielfeldbuttons[i].BackColor = Color.White;
                }
                else if (Schach.schachbrettmuster && i % 2 == 1)
                {
                    Spielfeldbuttons[i].BackColor = Color.DimGray;
                }
                else
                {
                    Spielfeldbuttons[i].BackColor = Color.Silver;
                }
            }
        }

        /// <summary>
        /// Zeigt die Anzahl gesetzter Felder, grün bei 45, sonst dunkelrot.
        /// </summary>
        public void clear3()
        {
            // Only displays the counter; callers must update AnzahlGesetzterFelder before calling
            // it.
            lbl_gesetzte_Felder.Text = AnzahlGesetzterFelder.ToString();
            if (AnzahlGesetzterFelder == 45)
            {
                lbl_gesetzte_Felder.ForeColor = Color.Green;
            }
            else
            {
                lbl_gesetzte_Felder.ForeColor = Color.DarkRed;
            }
        }

        /// <summary>
        /// Opens the info dialog modally, and only when no solve is running.
        /// </summary>
        public void info()
        {
            if (LoesenIstFertig == true)
            {
                frmInfo infodialog = new frmInfo();
                infodialog.ShowDialog();
            }
        }

        /// <summary>
        /// Not gated by LoesenIstFertig, so the program can be closed during a solve as well.
        /// </summary>
        private void menuDateiBeenden_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void BtnLoesung_Click(object sender, EventArgs e)
        {
            // While a solve is running, LoesenIstFertig is false and this same button only sets
            // Stopp to true. Starting a new solve first resets Stopp to false.
            if (LoesenIstFertig == true)
            {
                Stopp = false;
                // Counts of 60 or 64, like every count other than 45, get the message and a
                // recolour. Only exactly 45 set fields start LoesungErrechnen9.
                if (AnzahlGesetzterFelder == 60 || AnzahlGesetzterFelder == 64)
                {
                    MessageBox.Show(" Die Anzahl gesetzter Felder muss 45 betragen!");
                    clear2();
                }
                else
                {
                    if (AnzahlGesetzterFelder == 45)
                    {
                        LoesungErrechnen9();
                    }
                    else
                    {
                        MessageBox.Show(" Die Anzahl gesetzter Felder muss 45 betragen!");
                        clear2();
                    }
                }
            }
            else Stopp = true;
        }

        /// <summary>
        /// Ein Klick auf ein Feld des Spielfelds setzt es oder nimmt es aus der Figur.
        /// </summary>
        private void Spielfeldbutton_Click(object sender, EventArgs e)
        {
            // Ignored during a solve, so Spielfeld and the counter do not change while the solver
            // reads them.
            if (LoesenIstFertig == true)
            {
                // Each board button's Tag holds its field index as a boxed int; any other Tag type
                // makes this cast throw.
                int i = (int)((Button)sender).Tag;
                Spielfeld[i] = !Spielfeld[i];
                // The counter is adjusted by one instead of recounted, so it stays correct only if
                // every change to Spielfeld also updates it.
                if (Spielfeld[i])
                {
                    AnzahlGesetzterFelder++;
                }
                else
                {
                    AnzahlGesetzterFelder--;
                }
                clear2();
                clear3();
            }
        }

        private void btnZuruecksetzen_Click(object sender, EventArgs e)
        {
            if (this.LoesenIstFertig == true)
            {
                clear();
            }
        }

        private void btnZurueck_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                // k is the 0-based index of the shown solution, and the label shows it 1-based.
                // Example: with k = 2 of 5 solutions, a click sets k to 1 and shows "Lösung 2 von
                // 5". At k = 0 nothing happens.
                if (k > 0)
                {
                    k--;
                    angezeigteLoesung(k);
                    lblLoesungenGefunden.Text = "Lösung " + (k + 1).ToString() + " von " + AnzahlLoesungen.ToString();
                    btnZurueck.Visible = true;
                    btnVor.Visible = true;
                }
            }
        }

        private void btnVor_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                // Stops at the last solution. Example: with 5 solutions, k can rise to 4, shown as
                // "Lösung 5 von 5".
                if (k < AnzahlLoesungen - 1 && AnzahlLoesungen != 0)
                {
                    k++;
                    angezeigteLoesung(k);
                    lblLoesungenGefunden.Text = "Lösung " + (k + 1).ToString() + " von " + AnzahlLoesungen.ToString();
                    btnZurueck.Visible = true;
                    btnVor.Visible = true;
                }
            }
        }

        private void speichernUnterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                SpeichernUnter();
            }
        }

        private void menuDateiOeffnen_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                Oeffnen();
            }
        }

        /// <summary>
        /// Shifts the figure up by one row: field i takes the value of field i + Spaltenanzahl.
        /// </summary>
        private void btnoben_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                bool[] tmp = new bool[Stein.Buttonanzahl];
                // The top row is dropped. The last Spaltenanzahl entries of tmp keep their default
                // false, so the bottom row ends up empty.
                for (int i = 0; i < Stein.Buttonanzahl - Stein.Spaltenanzahl; i++)
                {
                    tmp[i] = Spielfeld[i + Stein.Spaltenanzahl];

                }
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    Spielfeld[i] = tmp[i];
                }
                // Recounted from scratch, because set fields pushed off the top row are gone and
                // the counter must drop by their number.
                AnzahlGesetzterFelder = 0;
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    if (Spielfeld[i])
                    {
                        AnzahlGesetzterFelder++;
                    }
                }
                lbl_gesetzte_Felder.Text = AnzahlGesetzterFelder.ToString();
            }
            // Outside the gate, so the buttons are recoloured from the unchanged Spielfeld even
            // while a solve is running.
            clear2();
        }

        /// <summary>
        /// Shifts the figure down by one row. The bottom row is dropped and the top row, left false
        /// in tmp, becomes empty.
        /// </summary>
        private void btnunten_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                bool[] tmp = new bool[Stein.Buttonanzahl];
                // Starts at Spaltenanzahl so that i - Spaltenanzahl never goes below 0.
                for (int i = Stein.Spaltenanzahl; i < Stein.Buttonanzahl; i++)
                {
                    tmp[i] = Spielfeld[i - Stein.Spaltenanzahl];
                }
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    Spielfeld[i] = tmp[i];
                }
                AnzahlGesetzterFelder = 0;
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    if (Spielfeld[i])
                    {
                        AnzahlGesetzterFelder++;
                    }
                }
                lbl_gesetzte_Felder.Text = AnzahlGesetzterFelder.ToString();
            }
            clear2();
        }

        /// <summary>
        /// Shifts the figure one column to the left. Fields in the first column are dropped instead
        /// of wrapping into the last column of the row above.
        /// </summary>
        private void btnlinks_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                bool[] tmp = new bool[Stein.Buttonanzahl];
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    // A field with i % Spaltenanzahl == 0 lies in the first column. Skipping it
                    // also keeps i - 1 from reaching -1 at i = 0. The last column of every row
                    // stays false in tmp.
                    if (i % (Stein.Spaltenanzahl) != 0)
                    {
                        tmp[i - 1] = Spielfeld[i];
                    }
                }
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    Spielfeld[i] = tmp[i];
                }
                AnzahlGesetzterFelder = 0;
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    if (Spielfeld[i])
                    {
                        AnzahlGesetzterFelder++;
                    }
                }
                lbl_gesetzte_Felder.Text = AnzahlGesetzterFelder.ToString();
            }
            clear2();
        }

        /// <summary>
        /// Shifts the figure one column to the right. Fields in the last column are dropped instead
        /// of wrapping into the first column of the next row.
        /// </summary>
        private void btnrechts_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                bool[] tmp = new bool[Stein.Buttonanzahl];
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    // Skips fields where (i + 1) is a multiple of Spaltenanzahl, the last column
                    // of a row. If Buttonanzahl is a multiple of Spaltenanzahl, this also keeps
                    // the final index from writing past the end of tmp.
                    if ((i + 1) % (Stein.Spaltenanzahl) != 0)
                    {
                        tmp[i + 1] = Spielfeld[i];
                    }
                }
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    Spielfeld[i] = tmp[i];
                }
                AnzahlGesetzterFelder = 0;
                for (int i = 0; i < Stein.Buttonanzahl; i++)
                {
                    if (Spielfeld[i])
                    {
                        AnzahlGesetzterFelder++;
                    }
                }
                lbl_gesetzte_Felder.Text = AnzahlGesetzterFelder.ToString();
            }
            clear2();
        }

        /// <summary>
        /// Each btnFigur handler passes its own fixed pattern string to beispielfigur. That call
        /// replaces the board, recounts the set fields and recolours both buttons and label.
        /// </summary>
        private void btnFigur1_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000011111111100000000000000001111111110000000000000000111111111000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }       

        private void btnFigur2_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011111111111111100000000001111111111111110000000000111111111111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur3_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011111111100000000000000001111111110000000000000000111111111000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur4_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011100011100000000000000001110001110000000000000000111000111000000000000000011111111100000000000000001111111110000000000000000111111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur5_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000011111111100000000000000001111111110000000000000000111111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur6_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000011111100000000000000000001111110000000000000000000111111000000000000000000000011111100000000000000000001111110000000000000000000111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur7_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011111100000000000000000001111110000000000000000000111111000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000011111100000000000000000001111110000000000000000000111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur8_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011111100000000000000000001111110000000000000000000111111000000000000000000000011111100000000000000000001111110000000000000000000111111000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur9_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000001110000000000000000000000111000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000000011100000000000000000000001111110000000000000000000111111000000000000000000011111100000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur10_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011111111100000000000000001111111110000000000000000111111111000000000000011111100000000000000000001111110000000000000000000111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur11_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011111100000000000000000001111110000000000000000000111111000000000000000011111111100000000000000001111111110000000000000000111111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        private void btnFigur12_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (LoesenIstFertig == true)
                {
                    string figur = "00000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000011100000000000000000000001110000000000000000000000111000000000000000000011111111111100000000000001111111111110000000000000111111111111000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
                    beispielfigur(figur);
                }
            }
        }

        /// <summary>
        /// Does the same as info(): a modal info dialog, shown only when no solve is running.
        /// </summary>
        private void menuHilfeInfo_Click(object sender, EventArgs e)
        {
            if (this.LoesenIstFertig == true)
            {
                frmInfo infodialog = new frmInfo();
                infodialog.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles the chessboard colouring. Turning it off here only changes the flag and this
        /// button's look; the board buttons keep their colours until the next clear2.
        /// </summary>
        private void btnSchachbrettmuster_Click(object sender, EventArgs e)
        {
            if (LoesenIstFertig == true)
            {
                if (Schach.schachbrettmuster == true)
                {
                    Schach.schachbrettmuster = false;
                    btnSchachbrettmuster.Text = "Schachbrettmuster" + "\n" + "wählen";
                    btnSchachbrettmuster.BackColor = Color.WhiteSmoke;
                }
                else
                {                   
                    // The modal dialog decides the value of Schach.schachbrettmuster. This handler
                    // only reads the flag afterwards to recolour the board and set the button's
                    // text and colour.
                    this.Schachbrettmuster.ShowDialog();
                    clear2();
                    if(Schach.schachbrettmuster == true)
                    {
                        btnSchachbrettmuster.Text = "Schachbrettmuster" + "\n" + "deaktivieren";
                        btnSchachbrettmuster.BackColor = Color.Yellow;                        
                    }
                    else
                    {
                        btnSchachbrettmuster.BackColor = Color.WhiteSmoke;
                        btnSchachbrettmuster.Text = "Schachbrettmuster" + "\n" + "wählen";
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the set fields of Spielfeld compactly from 0 in field order. Buttonnummern maps
        /// compact number to field index, and ButtonnummernReverse maps field index back. Example:
        /// set fields 5, 9 and 12 give Buttonnummern = {5, 9, 12, ...}, Reverse[5] = 0, Reverse[9]
        /// = 1 and Reverse[12] = 2.
        /// </summary>
        public void ButtonnummernUmrechnen_13()
        {
            Buttonnummern = new int[64];
            // Every field that is not set keeps the default 0 here, the same value as the first
            // set field. The lookup is therefore meaningful only for set fields.
            ButtonnummernReverse = new int[Stein.Buttonanzahl];
            int c = 0;

            for (int i = 0; i < Stein.Spaltenanzahl * Stein.Zeilenanzahl; i++)
            {
                if (Spielfeld[i] == true)
                {
                    // Caps the numbering at 64, the number of cell columns in Matrix. Any set
                    // fields after the 64th get no compact number and keep Reverse 0.
                    if (c < 64)
                    {
                        Buttonnummern[c] = i;
                        ButtonnummernReverse[i] = c;
                        c++;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one Matrix row for each accepted placement of each Stein on the current figure.
        /// The row marks the piece's Id column and its five cell columns. AnzahlZeilen ends as the
        /// number of rows filled.
        /// </summary>
        public void matrixErzeugen_13()
        {
            // Must run first, because the ButtonnummernReverse lookups below map field numbers to
            // cell columns.
            ButtonnummernUmrechnen_13();

            //alle Spielsteine (Nummerierung in der Reihenfolge ihrer Abbildungen in der Aufgabenstellung) 
            Stein stein1 = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);
            // The first argument is the piece Id (1 to 13), which selects Matrix column Id - 1.
            // Several entries share an Id, one per orientation: one entry for Id 1, two for Id 2,
            // four each for Ids 3 to 7, eight each for Ids 8 to 12, and one for Id 13, for 64 in
            // all.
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
            Stein stein64 = new Stein(13, 1, 1, 2, 1, 1, 2, 2, 2, 2, 2);

            AnzahlZeilen = 0;
            // 77 columns are 13 piece columns plus 64 cell columns. Row capacity is fixed at
            // 10000, so more accepted placements than that would index outside the array.
            Matrix = new int[10000, 77];

            // All six checks are evaluated up front. The non-short-circuit & and | below therefore
            // just combine plain bools.
            bool ysym = y_symmetrisch();
            bool xsym = x_symmetrisch();
            bool diaglorusym = diagonal_loru_symmetrisch();
            bool diagluros = diagonal_luro_symmetrisch();
            bool rot90 = rotations90_symmetrisch();
            bool rot180 = rotations180_symmetrisch();

            // The branches are tried in order and the first match wins. They differ only in which
            // of the eight Id-8 entries, stein24 to stein31, they keep, so figures passing more
            // symmetry checks get fewer Id-8 placements. This first branch keeps only stein24.
            if (ysym == true & xsym == true & diaglorusym == true)//8 Spiegel
            {
                SteinArray = new Stein[] {
                stein1, stein2, stein3, stein4, stein5, stein6, stein7,
                stein8, stein9, stein10, stein11, stein12, stein13, stein14, stein15,
                stein16, stein17, stein18, stein19, stein20, stein21, stein22, stein23,
                stein24, stein32, stein33, stein34, stein35, stein36, stein37, stein38,
                stein39, stein40, stein41, stein42, stein43, stein44, stein45, stein46,
                stein47, stein48, stein49, stein50, stein51, stein52, stein53, stein54,
                stein55, stein56, stein57, stein58, stein59, stein60, stein61, stein62,
                stein63, stein64};
            }
            else if (ysym == true & xsym == true | diaglorusym == true & diagluros == true)//darf 90 drehen
            {
                // & binds tighter than |, so this branch is taken when (ysym & xsym) |
                // (diaglorusym & diagluros) holds and the first branch did not match. It keeps
                // stein24 and stein25.
                SteinArray = new Stein[] {
                stein1, stein2, stein3, stein4, stein5, stein6, stein7,
                stein8, stein9, stein10, stein11, stein12, stein13, stein14, stein15,
                stein16, stein17, stein18, stein19, stein20, stein21, stein22, stein23,
                stein24, stein25, stein32, stein33, stein34, stein35, stein36, stein37,
                stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45,
                stein46, stein47, stein48, stein49, stein50, stein51, stein52, stein53,
                stein54, stein55, stein56, stein57, stein58, stein59, stein60, stein61,
                stein62, stein63, stein64};
            }
            else if (rot90 == true)//nur noch Rotationen
            {
                // Keeps stein24 and stein28 of the Id-8 entries.
                SteinArray = new Stein[] {
                stein1, stein2, stein3, stein4, stein5, stein6, stein7,
                stein8, stein9, stein10, stein11, stein12, stein13, stein14, stein15,
                stein16, stein17, stein18, stein19, stein20, stein21, stein22, stein23,
                stein24, stein28, stein32, stein33, stein34, stein35, stein36, stein37,
                stein38, stein39, stein40, stein41, stein42, stein43, stein44, stein45,
                stein46, stein47, stein48, stein49, stein50, stein51, stein52, stein53,
                stein54, stein55, stein56, stein57, stein58, stein59, stein60, stein61,
                stein62, stein63, stein64};
            }
            else if (ysym == true | xsym == true | diaglorusym == true | diagluros == true)
            {
                // Reached when exactly one kind of mirror check, or a mix the earlier branches did
                // not catch, is true. Keeps stein24 to stein27.
                SteinArray = new Stein[] {
                stein1, stein2, stein3, stein4, stein5, stein6, stein7,
                stein8, stein9, stein10, stein11, stein12, stein13, stein14, stein15,
                stein16, stein17, stein18, stein19, stein20, stein21, stein22, stein23,
                stein24, stein25, stein26, stein27, stein32, stein33, stein34, stein35,
                stein36, stein37, stein38, stein39, stein40, stein41, stein42, stein43,
                stein44, stein45, stein46, stein47, stein48, stein49, stein50, stein51,
                stein52, stein53, stein54, stein55, stein56, stein57, stein58, stein59,
                stein60, stein61, stein62, stein63, stein64};
            }
            else if (rot180 == true)
            {
                // Keeps stein24, stein25, stein28 and stein29.
                SteinArray = new Stein[] {
                stein1, stein2, stein3, stein4, stein5, stein6, stein7,
                stein8, stein9, stein10, stein11, stein12, stein13, stein14, stein15,
                stein16, stein17, stein18, stein19, stein20, stein21, stein22, stein23,
                stein24, stein25, stein28, stein29, stein32, stein33, stein34, stein35,
                stein36, stein37, stein38, stein39, stein40, stein41, stein42, stein43,
                stein44, stein45, stein46, stein47, stein48, stein49, stein50, stein51,
                stein52, stein53, stein54, stein55, stein56, stein57, stein58, stein59,
                stein60, stein61, stein62, stein63, stein64};
            }
            else
            {
                // No symmetry found: all 64 entries, including every Id-8 orientation.
                SteinArray = new Stein[] {
                stein1, stein2, stein3, stein4, stein5, stein6, stein7,
                stein8, stein9, stein10, stein11, stein12, stein13, stein14, stein15,
                stein16, stein17, stein18, stein19, stein20, stein21, stein22, stein23,
                stein24, stein25, stein26, stein27, stein28, stein29, stein30, stein31,
                stein32, stein33, stein34, stein35, stein36, stein37, stein38, stein39,
                stein40, stein41, stein42, stein43, stein44, stein45, stein46, stein47,
                stein48, stein49, stein50, stein51, stein52, stein53, stein54, stein55,
                stein56, stein57, stein58, stein59, stein60, stein61, stein62, stein63,
                stein64};
            }


            for (int i = 0; i < SteinArray.Length; i++)
            {
                // Each Stein gets Spaltenanzahl * Zeilenanzahl tries, one per field count of the
                // board.
                for (int j = 1; j <= Stein.Spaltenanzahl * Stein.Zeilenanzahl; j++)
                {
                    // && short-circuits, so SteinIstInFigur runs only for in-field placements and
                    // speedy_13 only for placements that pass both earlier checks.
                    if (SteinArray[i].IstImSpielfeld() == true && SteinIstInFigur(SteinArray[i]) == true && speedy_13(SteinArray[i]))
                    {
                        // ButtonW values are 1-based field numbers, hence the - 1 before the
                        // reverse lookup and the + 13 that skips the piece columns.
                        // LoesungSpeichern_13 reverses exactly this mapping.
                        Matrix[AnzahlZeilen, SteinArray[i].Id - 1] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW1 - 1] + 13] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW2 - 1] + 13] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW3 - 1] + 13] = 1;
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW4 - 1] + 13] = 1;
                        // For Id 13 ButtonW5 equals ButtonW4, so this line sets the same cell
                        // again and the row has four cells.
                        Matrix[AnzahlZeilen, ButtonnummernReverse[SteinArray[i].ButtonW5 - 1] + 13] = 1;

                        AnzahlZeilen++;
                    }
                    // Called after every try, accepted or not, so each iteration tests the next
                    // state the Stein reaches through move().
                    SteinArray[i].move();
                }
            }
        }
    }
}
