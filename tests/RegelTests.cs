using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Pentomino2D.Tests.TestHilfe;

namespace Pentomino2D.Tests
{
    /// <summary>
    /// Die Regeln, auf denen die Aufgaben ruhen.
    /// </summary>
    public class RegelTests
    {
        [Fact]
        public void SteinWandertZeilenweiseUndBleibtInnerhalbDesSpielfelds()
        {
            // waagrechtes I, senkrechtes I und ein X mit dem Mittelpunkt als erstem Quadrat
            var faelle = new[]
            {
                (new Stein(2, 1, 1, 2, 1, 3, 1, 4, 1, 5, 1), (Func<int, int, bool>)((zeile, spalte) => spalte <= 21)),
                (new Stein(2, 1, 1, 1, 2, 1, 3, 1, 4, 1, 5), (zeile, spalte) => zeile <= 16),
                (new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0), (zeile, spalte) => zeile >= 2 && zeile <= 19 && spalte >= 2 && spalte <= 24),
            };
            // Stein takes an Id, then five (column, row) pairs. The first pair becomes ButtonW1
            // and the others keep their offsets from it, so the X starts at 1, 0, 26, 2, -24.
            // Squares may lie off the board, and IstImSpielfeld reports that.
            foreach (var (stein, imSpielfeld) in faelle)
            {
                // move shifts every square by one button, so ButtonW1 visits every field from 1 to
                // Buttonanzahl once and in order.
                for (int feld = 1; feld <= Stein.Buttonanzahl; feld++)
                {
                    Assert.Equal(feld, stein.ButtonW1);
                    // Button n lies in row (n-1)/25+1 and column (n-1)%25+1, both 1-based; for
                    // example, button 26 is row 2, column 1.
                    Assert.Equal(imSpielfeld((feld - 1) / 25 + 1, (feld - 1) % 25 + 1), stein.IstImSpielfeld());
                    stein.move();
                }
            }

            Stein kreuz = new Stein(1, 1, 1, 0, 1, 1, 2, 2, 1, 1, 0);
            // The copy is independent: moving kreuz leaves kopie at its start, and one move of
            // each brings them level again.
            Stein kopie = kreuz.copy();
            kreuz.move();
            Assert.Equal(new[] { 1, 0, 26, 2, -24 }, Quadrate(kopie));
            kopie.move();
            Assert.Equal(Quadrate(kreuz), Quadrate(kopie));
        }

        [Fact]
        public void RemoveUndReIdErkennenJedeLageJederForm()
        {
            frmMain form = Starten();
            // A 6x6 block in rows 13 to 18 and columns 19 to 24 (0-based), reaching the right
            // edge. Each of the twelve forms must have at least one lage in it.
            Markieren(form, 13, 19, Enumerable.Repeat("XXXXXX", 6).ToArray());
            for (int id = 1; id <= 12; id++)
            {
                int[,] lagen = form.PositionenErmitteln9(id);
                Assert.NotEqual(0, lagen.GetLength(0));
                for (int n = 0; n < lagen.GetLength(0); n++)
                {
                    Stein stein = new Stein { ButtonW1 = lagen[n, 0], ButtonW2 = lagen[n, 1], ButtonW3 = lagen[n, 2], ButtonW4 = lagen[n, 3], ButtonW5 = lagen[n, 4] };
                    Assert.Equal(id, form.reId(stein));

                    // remove shifts a lage so that its topmost row and leftmost column become the
                    // first ones, keeps the numbers 1-based and sorts them; for example, 2, 3, 27
                    // becomes 1, 2, 26.
                    int oben = Quadrate(stein).Min(q => (q - 1) / 25);
                    int links = Quadrate(stein).Min(q => (q - 1) % 25);
                    Assert.Equal(Quadrate(stein).Select(q => q - oben * 25 - links).OrderBy(q => q), form.remove(stein));
                }
            }
            // zwei getrennte Teile sind kein Pentomino
            Assert.Equal(0, form.reId(new Stein { ButtonW1 = 1, ButtonW2 = 2, ButtonW3 = 3, ButtonW4 = 4, ButtonW5 = 30 }));
            form.Close();
        }

        [Fact]
        public void SymmetrienWerdenErkannt()
        {
            frmMain form = Starten();
            // erwartet: x, y, Diagonale loru, Diagonale luro, Drehung 90, Drehung 180
            var faelle = new[]
            {
                (new[] { ".X.", "XXX", ".X." }, new[] { true, true, true, true, true, true }),
                (new[] { "XXXXX", "XXXXX", "XXXXX" }, new[] { true, true, false, false, false, true }),
                (new[] { "XXXX", "XXX.", "XX..", "X..." }, new[] { false, false, true, false, false, false }),
                (new[] { "X...", "XX..", "XXX.", "XXXX" }, new[] { false, false, false, true, false, false }),
                (new[] { ".X..", ".XXX", "XXX.", "..X." }, new[] { false, false, false, false, true, true }),
                (new[] { "XX.", ".XX" }, new[] { false, false, false, false, false, true }),
                (new[] { "XXX", "X.X" }, new[] { false, true, false, false, false, false }),
                (new[] { "XX", "X.", "XX" }, new[] { true, false, false, false, false, false }),
            };
            // x_symmetrisch is a mirror across a horizontal axis ("XX/X./XX") and y_symmetrisch
            // across a vertical one ("XXX/X.X"). The 5x3 rectangle shows that a box that is not
            // square rules out both diagonals and a quarter turn.
            foreach (var (figur, erwartet) in faelle)
            {
                // Without this, cells of the previous figure would remain set.
                Array.Clear(form.Spielfeld, 0, Stein.Buttonanzahl);
                foreach (int zelle in Zellen(4, 9, figur))
                {
                    form.Spielfeld[zelle] = true;
                }
                form.minimax();
                bool[] gefunden = { form.x_symmetrisch(), form.y_symmetrisch(), form.diagonal_loru_symmetrisch(), form.diagonal_luro_symmetrisch(),
                    form.rotations90_symmetrisch(), form.rotations180_symmetrisch() };
                Assert.Equal(erwartet, gefunden);
            }
            form.Close();
        }

        [Fact]
        public void ParitaetFolgtDerFarbeDesErstenQuadrats()
        {
            frmMain form = Starten();
            try
            {
                Stein z = new Stein(7, 1, 1, 1, 2, 2, 2, 3, 2, 3, 3);
                Stein quadrat = new Stein(13, 1, 1, 2, 1, 1, 2, 2, 2, 2, 2);
                foreach (bool flag in new[] { true, false })
                {
                    // Schach.z_paritaet is static and outlives the form, so the finally block
                    // resets it for later tests.
                    Schach.z_paritaet = flag;
                    // Because 25 columns is an odd count, the parity of a button number equals its
                    // chessboard colour, so two successive fields cover both colours.
                    for (int feld = 1; feld <= 2; feld++)
                    {
                        // flag true verlangt ein gerades erstes Feld, paritaet2 die andere Farbe
                        Assert.Equal(flag == (z.ButtonW1 % 2 == 0), form.paritaet1(z));
                        Assert.Equal(flag != (z.ButtonW1 % 2 == 0), form.paritaet2(z));
                        // The 2x2 square lists its last corner twice. It covers two squares of
                        // each colour and passes both checks under either flag.
                        Assert.True(form.paritaet1(quadrat) && form.paritaet2(quadrat));
                        z.move();
                        quadrat.move();
                    }
                }
            }
            finally
            {
                Schach.z_paritaet = false;
                form.Close();
            }
        }

        [Fact]
        public void RemoveUndRestoreEinerSpalteStellenDieVerknuepfungenWiederHer()
        {
            frmMain form = Starten();
            Klicken(form, "btnFigur1");
            // The limit applies only to this solver run and is lifted before the matrix below is
            // built.
            form.MaxLoesungen = 1;
            form.loesung_DLX_still9();
            form.MaxLoesungen = int.MaxValue;
            form.sortId = form.sortstring(0);
            form.matrixErzeugen9(0);
            form.knotenErzeugen9();
            List<Node[]> vorher = Verknuepfungen(form.Header);
            // The two columns are covered and then uncovered in reverse order, because Dancing
            // Links restores its links only when uncovering happens last-in, first-out.
            Node erste = form.Header[form.GetShortestColumn(form.Header[0])];
            // The row field of a header counts the nodes currently in its column.
            int[] anzahlVorher = form.Header.Select(h => h.row).ToArray();
            Node zweite = form.Header[54];
            erste.remove(form.Header);
            Assert.DoesNotContain(erste, Ring(form.Header[0], n => n.right));
            // Each row of the covered column leaves every other column but stays in the covered
            // column itself, which Ring never lists for zeile.
            foreach (Node zeile in Ring(erste, n => n.bottom))
            {
                foreach (Node knoten in Ring(zeile, n => n.right))
                {
                    Assert.DoesNotContain(knoten, Ring(form.Header[knoten.col], n => n.bottom));
                }
            }
            foreach (Node kopf in Ring(form.Header[0], n => n.right))
            {
                Assert.Equal(Ring(kopf, n => n.bottom).Count, kopf.row);
            }
            zweite.remove(form.Header);
            zweite.restore(form.Header);
            erste.restore(form.Header);

            // Verknuepfungen walks the Header array rather than the header ring, so covered
            // columns are compared as well.
            List<Node[]> nachher = Verknuepfungen(form.Header);
            Assert.Equal(vorher.Count, nachher.Count);
            for (int i = 0; i < vorher.Count; i++)
            {
                Assert.True(vorher[i].SequenceEqual(nachher[i]));
            }
            Assert.Equal(anzahlVorher, form.Header.Select(h => h.row));
            form.Close();
        }

        // Die Knoten nach start in einer Richtung, ohne start
        static List<Node> Ring(Node start, Func<Node, Node> weiter)
        {
            List<Node> knoten = new List<Node>();
            // The chain must lead back to start; otherwise the loop never ends.
            for (Node n = weiter(start); n != start; n = weiter(n))
            {
                knoten.Add(n);
            }
            return knoten;
        }

        // Jeder Knoten mit seinen vier Nachbarn, spaltenweise
        static List<Node[]> Verknuepfungen(Node[] kopf)
        {
            // Each header is followed by its column from top to bottom. Node references, not
            // values, are compared.
            return kopf.SelectMany(k => new[] { k }.Concat(Ring(k, n => n.bottom))).Select(n => new[] { n, n.left, n.right, n.top, n.bottom }).ToList();
        }

        [Fact]
        public void SpeedyVerwirftNurLagenDieZuKleineNischenLassen()
        {
            frmMain form = Starten();
            // Figur, Stein auf ihren ersten fünf Feldern, erwartet speedy und speedy_13
            var faelle = new[]
            {
                (new[] { "XXXXXXXXXX" }, true, true),
                (new[] { "XXXXXXXXX" }, false, true),
                (new[] { "XXXXXXXX" }, false, false),
                // die vier Felder am Anfang der nächsten Zeile berühren den Stein nicht
                (new[] { "....................XXXXX", "XXXX" }, true, true),
                // zwei Felder unter dem Stein, drei am Anfang der übernächsten Zeile: getrennt
                (new[] { "....................XXXXX", ".......................XX", "XXX" }, false, false),
            };
            // Four free cells beside the stone fail speedy but pass speedy_13, and three fail
            // both. A region that does not touch the stone is not judged.
            foreach (var (figur, speedy, speedy13) in faelle)
            {
                Array.Clear(form.Spielfeld, 0, Stein.Buttonanzahl);
                // The figure starts at row 3, column 0. zellen is in row order, so its first five
                // entries are the stone; +1 turns 0-based cells into button numbers.
                List<int> zellen = Zellen(3, 0, figur);
                foreach (int zelle in zellen)
                {
                    form.Spielfeld[zelle] = true;
                }
                Stein stein = new Stein { Id = 2, ButtonW1 = zellen[0] + 1, ButtonW2 = zellen[1] + 1, ButtonW3 = zellen[2] + 1, ButtonW4 = zellen[3] + 1, ButtonW5 = zellen[4] + 1 };
                // In the last case, cells 124 and 125 follow each other by number but sit at a row
                // end and the next row start. Counting them as neighbours would join two cells and
                // three into five and make both checks true.
                Assert.Equal(speedy, form.speedy(stein));
                Assert.Equal(speedy13, form.speedy_13(stein));
            }
            form.Close();
        }

        [Fact]
        public void Nueberk9WaehltJede9Aus12EinmalUndSortstringNummeriertSie()
        {
            frmMain form = Starten();
            // With nothing marked, no solution is found, but bin is still filled: C(12,9) = 220
            // choices, each with three '0' and nine '1'.
            form.loesung_DLX_still9();
            Assert.Equal(0, form.AnzahlLoesungen);
            Assert.Equal(220, form.bin.Distinct().Count());
            Assert.All(form.bin, auswahl => Assert.Equal(new[] { '0', '0', '0', '1', '1', '1', '1', '1', '1', '1', '1', '1' }, auswahl.OrderBy(c => c)));
            // sortstring numbers the chosen forms 1 to 9 in order and gives 0 to the rest; for
            // "011111111100" that is 0, then 1 to 9, then 0, 0.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 0 }, form.sortstring(Array.IndexOf(form.bin, "011111111100")));
            form.Close();
        }
    }
}
