using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pentomino2D
{
    public partial class frmMain
    {
        #region Steuerelemente
        public frmMain()
        {
            InitializeComponent();
            clear2();
            clear3();
        }

        // Die 500 Felder des Spielfelds, Feld i + 1 ist Spielfeldbuttons[i]
        private Button[] Spielfeldbuttons;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuDatei, menuDateiOeffnen, speichernUnterToolStripMenuItem, menuDateiBeenden, menuHilfe, menuHilfeInfo;
        private Button btnLoesung, btnVor, btnZurueck, btnZuruecksetzen, btnoben, btnunten, btnlinks, btnrechts, btnSchachbrettmuster;
        private Label lblLoesungenGefunden, lbl_gesetzte_Felder;

        private void InitializeComponent()
        {
            SuspendLayout();

            menuStrip1 = new MenuStrip();
            menuDatei = new ToolStripMenuItem("Datei");
            menuDatei.Name = "menuDatei";
            menuDateiOeffnen = new ToolStripMenuItem("Öffnen", null, new EventHandler(menuDateiOeffnen_Click), "menuDateiOeffnen");
            speichernUnterToolStripMenuItem = new ToolStripMenuItem("Speichern unter", null, new EventHandler(speichernUnterToolStripMenuItem_Click), "speichernUnterToolStripMenuItem");
            menuDateiBeenden = new ToolStripMenuItem("Beenden", null, new EventHandler(menuDateiBeenden_Click), "menuDateiBeenden");
            menuDatei.DropDownItems.AddRange(new ToolStripItem[] { menuDateiOeffnen, speichernUnterToolStripMenuItem, menuDateiBeenden });
            menuHilfe = new ToolStripMenuItem("Hilfe");
            menuHilfe.Name = "menuHilfe";
            menuHilfeInfo = new ToolStripMenuItem("Info", null, new EventHandler(menuHilfeInfo_Click), "menuHilfeInfo");
            menuHilfe.DropDownItems.Add(menuHilfeInfo);
            menuStrip1.Items.AddRange(new ToolStripItem[] { menuDatei, menuHilfe });
            menuStrip1.Name = "menuStrip1";

            // Spielfeld: 25 Felder je Zeile, Zeile für Zeile
            Spielfeldbuttons = new Button[Stein.Buttonanzahl];
            for (int i = 0; i < Stein.Buttonanzahl; i++)
            {
                Spielfeldbuttons[i] = new Button();
                Spielfeldbuttons[i].Name = "button" + (i + 1);
                Spielfeldbuttons[i].Tag = i;
                Spielfeldbuttons[i].Location = new Point(12 + i % Stein.Spaltenanzahl * 24, 36 + i / Stein.Spaltenanzahl * 24);
                Spielfeldbuttons[i].Size = new Size(24, 24);
                Spielfeldbuttons[i].TabStop = false;
                Spielfeldbuttons[i].Click += new EventHandler(Spielfeldbutton_Click);
            }
            Controls.AddRange(Spielfeldbuttons);

            btnLoesung = NeuerButton("btnLoesung", "START", 630, 36, 130, 44, new EventHandler(BtnLoesung_Click));
            btnLoesung.BackColor = Color.Green;
            btnLoesung.Font = new Font(Font, FontStyle.Bold);
            lblLoesungenGefunden = new Label();
            lblLoesungenGefunden.Name = "lblLoesungenGefunden";
            lblLoesungenGefunden.Location = new Point(630, 88);
            lblLoesungenGefunden.Size = new Size(260, 20);
            btnZurueck = NeuerButton("btnZurueck", "Zurück", 630, 112, 80, 28, new EventHandler(btnZurueck_Click));
            btnZurueck.Visible = false;
            btnVor = NeuerButton("btnVor", "Vor", 716, 112, 80, 28, new EventHandler(btnVor_Click));
            btnVor.Visible = false;

            Label lblGesetzt = new Label();
            lblGesetzt.Text = "Gesetzte Felder:";
            lblGesetzt.Location = new Point(770, 36);
            lblGesetzt.Size = new Size(120, 20);
            lbl_gesetzte_Felder = new Label();
            lbl_gesetzte_Felder.Name = "lbl_gesetzte_Felder";
            lbl_gesetzte_Felder.Location = new Point(770, 56);
            lbl_gesetzte_Felder.Size = new Size(120, 24);
            lbl_gesetzte_Felder.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);

            btnZuruecksetzen = NeuerButton("btnZuruecksetzen", "Zurücksetzen", 630, 150, 130, 40, new EventHandler(btnZuruecksetzen_Click));
            btnSchachbrettmuster = NeuerButton("btnSchachbrettmuster", "Schachbrettmuster" + "\n" + "wählen", 770, 150, 120, 40, new EventHandler(btnSchachbrettmuster_Click));
            btnSchachbrettmuster.BackColor = Color.WhiteSmoke;
            btnoben = NeuerButton("btnoben", "oben", 690, 200, 60, 26, new EventHandler(btnoben_Click));
            btnlinks = NeuerButton("btnlinks", "links", 630, 230, 60, 26, new EventHandler(btnlinks_Click));
            btnrechts = NeuerButton("btnrechts", "rechts", 750, 230, 60, 26, new EventHandler(btnrechts_Click));
            btnunten = NeuerButton("btnunten", "unten", 690, 260, 60, 26, new EventHandler(btnunten_Click));

            GroupBox grpFiguren = new GroupBox();
            grpFiguren.Text = "Beispielfiguren";
            grpFiguren.Location = new Point(630, 296);
            grpFiguren.Size = new Size(260, 130);
            EventHandler[] figurKlick = { btnFigur1_Click, btnFigur2_Click, btnFigur3_Click, btnFigur4_Click, btnFigur5_Click, btnFigur6_Click,
                btnFigur7_Click, btnFigur8_Click, btnFigur9_Click, btnFigur10_Click, btnFigur11_Click, btnFigur12_Click };
            for (int i = 0; i < 12; i++)
            {
                grpFiguren.Controls.Add(NeuerButton("btnFigur" + (i + 1), "Figur " + (i + 1), 8 + i % 4 * 62, 20 + i / 4 * 34, 58, 28, figurKlick[i]));
            }

            // Suche eindeutiger Vorgaben, ein Button je Stein-Id mit dem Buchstaben des Steins
            GroupBox grpVorgaben = new GroupBox();
            grpVorgaben.Text = "Eindeutige Vorgaben für Stein";
            grpVorgaben.Location = new Point(630, 432);
            grpVorgaben.Size = new Size(260, 84);
            string[] buchstaben = { "X", "I", "T", "U", "V", "W", "Z", "L", "F", "N", "P", "Y" };
            EventHandler[] steinKlick = { btnStein1_Click, btnStein2_Click, btnStein3_Click, btnStein4_Click, btnStein5_Click, btnStein6_Click,
                btnStein7_Click, btnStein8_Click, btnStein9_Click, btnStein10_Click, btnStein11_Click, btnStein12_Click };
            for (int i = 0; i < 12; i++)
            {
                grpVorgaben.Controls.Add(NeuerButton("btnStein" + (i + 1), buchstaben[i], 8 + i % 6 * 41, 20 + i / 6 * 30, 38, 26, steinKlick[i]));
            }

            Controls.AddRange(new Control[] { menuStrip1, btnLoesung, lblLoesungenGefunden, btnZurueck, btnVor, lblGesetzt, lbl_gesetzte_Felder,
                btnZuruecksetzen, btnSchachbrettmuster, btnoben, btnlinks, btnrechts, btnunten, grpFiguren, grpVorgaben });
            MainMenuStrip = menuStrip1;
            Name = "frmMain";
            Text = "Pentomino2D";
            ClientSize = new Size(900, 528);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ResumeLayout(false);
            PerformLayout();
        }

        private Button NeuerButton(string name, string text, int x, int y, int breite, int hoehe, EventHandler klick)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Location = new Point(x, y);
            button.Size = new Size(breite, hoehe);
            button.Click += klick;
            return button;
        }
        #endregion
    }
}
