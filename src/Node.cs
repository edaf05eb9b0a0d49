namespace Pentomino2D
{
    /// <summary>
    /// Knoten der Dancing-Links-Struktur. In einem Spaltenkopf zählt row die Knoten der Spalte,
    /// in einem Zeilenknoten ist row die Zeile der Matrix; col ist der Index des Spaltenkopfs.
    /// </summary>
    public class Node
    {
        public Node left, right, top, bottom;
        public int col;
        public int row;

        public Node()
        {
            left = this;
            right = this;
            top = this;
            bottom = this;
        }

        // Hängt direkt unter diesem Knoten einen neuen Knoten derselben Spalte ein.
        public void insertbottom()
        {
            Node neu = new Node();
            neu.col = col;
            neu.top = this;
            neu.bottom = bottom;
            bottom.top = neu;
            bottom = neu;
        }

        // Deckt die Spalte dieses Kopfs ab: der Kopf verlässt die Kopfzeile, und jede Zeile der
        // Spalte verlässt alle anderen Spalten.
        public void remove(Node[] Header)
        {
            right.left = left;
            left.right = right;
            for (Node zeile = bottom; zeile != this; zeile = zeile.bottom)
            {
                for (Node knoten = zeile.right; knoten != zeile; knoten = knoten.right)
                {
                    knoten.top.bottom = knoten.bottom;
                    knoten.bottom.top = knoten.top;
                    Header[knoten.col].row--;
                }
            }
        }

        // Macht remove in genau umgekehrter Reihenfolge rückgängig.
        public void restore(Node[] Header)
        {
            for (Node zeile = top; zeile != this; zeile = zeile.top)
            {
                for (Node knoten = zeile.left; knoten != zeile; knoten = knoten.left)
                {
                    Header[knoten.col].row++;
                    knoten.top.bottom = knoten;
                    knoten.bottom.top = knoten;
                }
            }
            right.left = this;
            left.right = this;
        }
    }
}
