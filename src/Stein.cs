namespace Pentomino2D
{
    /// <summary>
    /// Eine Lage eines Pentominos auf dem Spielfeld. ButtonW1..ButtonW5 sind die 1-basierten
    /// Feldnummern der fünf Quadrate, Feld = (Zeile - 1) * Spaltenanzahl + Spalte.
    /// </summary>
    public class Stein
    {
        public const int Spaltenanzahl = 25;
        public const int Zeilenanzahl = 20;
        public const int Buttonanzahl = Spaltenanzahl * Zeilenanzahl;

        public int Id;
        public int ButtonW1, ButtonW2, ButtonW3, ButtonW4, ButtonW5;

        // Spalte und Zeile der fünf Quadrate, 1-basiert; sie dürfen außerhalb des Spielfelds liegen
        private int[] x = new int[5];
        private int[] y = new int[5];

        public Stein()
        {
        }

        public Stein(int id, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, int x5, int y5)
        {
            Id = id;
            x = new int[] { x1, x2, x3, x4, x5 };
            y = new int[] { y1, y2, y3, y4, y5 };
            ButtonsBerechnen();
        }

        // Schiebt den Stein eine Spalte nach rechts; läuft das erste Quadrat über die letzte
        // Spalte hinaus, geht der Stein an den Anfang der nächsten Zeile.
        public void move()
        {
            for (int i = 0; i < 5; i++)
            {
                x[i]++;
            }
            if (x[0] > Spaltenanzahl)
            {
                for (int i = 0; i < 5; i++)
                {
                    x[i] -= Spaltenanzahl;
                    y[i]++;
                }
            }
            ButtonsBerechnen();
        }

        public bool IstImSpielfeld()
        {
            for (int i = 0; i < 5; i++)
            {
                if (x[i] < 1 || x[i] > Spaltenanzahl || y[i] < 1 || y[i] > Zeilenanzahl)
                {
                    return false;
                }
            }
            return true;
        }

        public Stein copy()
        {
            Stein kopie = (Stein)MemberwiseClone();
            kopie.x = (int[])x.Clone();
            kopie.y = (int[])y.Clone();
            return kopie;
        }

        private void ButtonsBerechnen()
        {
            ButtonW1 = (y[0] - 1) * Spaltenanzahl + x[0];
            ButtonW2 = (y[1] - 1) * Spaltenanzahl + x[1];
            ButtonW3 = (y[2] - 1) * Spaltenanzahl + x[2];
            ButtonW4 = (y[3] - 1) * Spaltenanzahl + x[3];
            ButtonW5 = (y[4] - 1) * Spaltenanzahl + x[4];
        }
    }
}
