using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Pentomino2D.Tests.TestHilfe;

namespace Pentomino2D.Tests
{
    /// <summary>
    /// Ein Test je Aufgabe des Programms, über seine Bedienelemente.
    /// </summary>
    public class AufgabenTests
    {
        // Figur 1: ein Kreuz aus fünf 3x3-Blöcken
        static readonly string[] Kreuz = { "...XXX...", "...XXX...", "...XXX...", "XXXXXXXXX", "XXXXXXXXX", "XXXXXXXXX", "...XXX...", "...XXX...", "...XXX..." };
        static readonly List<int> Figur1 = Zellen(5, 7, Kreuz);

        [Fact]
        public void HauptfensterZeigtSpielfeldUndBedienelemente()
        {
            frmMain form = Starten();
            Button erstes = Element<Button>(form, "button1");
            for (int i = 1; i <= Stein.Buttonanzahl; i++)
            {
                Point ort = new Point(erstes.Left + (i - 1) % 25 * erstes.Width, erstes.Top + (i - 1) / 25 * erstes.Height);
                Assert.Equal(ort, Element<Button>(form, "button" + i).Location);
            }
            Assert.Equal("START", Element<Button>(form, "btnLoesung").Text);
            Assert.False(Element<Button>(form, "btnVor").Visible);
            Assert.False(Element<Button>(form, "btnZurueck").Visible);
            Assert.Equal("0", Element<Label>(form, "lbl_gesetzte_Felder").Text);
            Assert.Equal("Schachbrettmuster\nwählen", Element<Button>(form, "btnSchachbrettmuster").Text);
            Assert.Equal(new[] { "X", "I", "T", "U", "V", "W", "Z", "L", "F", "N", "P", "Y" }, Enumerable.Range(1, 12).Select(i => Element<Button>(form, "btnStein" + i).Text));
            Assert.Equal("Öffnen", Menue(form, "menuDatei", "menuDateiOeffnen").Text);
            form.Close();
        }

        [Fact]
        public void KlickAufFeldSetztUndLoeschtEs()
        {
            frmMain form = Starten();
            Label anzahl = Element<Label>(form, "lbl_gesetzte_Felder");
            Klicken(form, "button7");
            Assert.True(form.Spielfeld[6]);
            Assert.Equal("1", anzahl.Text);
            Assert.NotEqual(Element<Button>(form, "button8").BackColor, Element<Button>(form, "button7").BackColor);
            Klicken(form, "button7");
            Assert.Empty(Markiert(form));
            Assert.Equal("0", anzahl.Text);
            Assert.Equal(Element<Button>(form, "button8").BackColor, Element<Button>(form, "button7").BackColor);

            Markieren(form, 2, 2, "XXXXXXXXX", "XXXXXXXXX", "XXXXXXXX");
            Assert.Equal("26", anzahl.Text);
            Assert.Equal(Color.DarkRed, anzahl.ForeColor);
            Markieren(form, 5, 2, "XXXXXXXXXXXXXXXXXXX");
            Assert.Equal("45", anzahl.Text);
            Assert.Equal(Color.Green, anzahl.ForeColor);
            form.Close();
        }

        [Fact]
        public void BeispielfigurenLaden45Felder()
        {
            frmMain form = Starten();
            for (int i = 1; i <= 12; i++)
            {
                Klicken(form, "btnFigur" + i);
                Assert.Equal(45, Markiert(form).Count);
                Assert.Equal("45", Element<Label>(form, "lbl_gesetzte_Felder").Text);
            }
            Klicken(form, "btnFigur1");
            Assert.Equal(Figur1, Markiert(form));
            form.Close();
        }

        [Fact]
        public void VerschiebenVerliertFelderAmRand()
        {
            frmMain form = Starten();
            var faelle = new[] { ("btnoben", -1, 0), ("btnunten", 1, 0), ("btnlinks", 0, -1), ("btnrechts", 0, 1) };
            foreach (var (button, zeilen, spalten) in faelle)
            {
                Klicken(form, "btnZuruecksetzen");
                List<int> vorher = new List<int> { 0, 24, 262, 475, 499 };
                foreach (int zelle in vorher)
                {
                    Klicken(form, "button" + (zelle + 1));
                }
                Klicken(form, button);
                List<int> erwartet = vorher.Select(z => (zeile: z / 25 + zeilen, spalte: z % 25 + spalten))
                    .Where(z => z.zeile >= 0 && z.zeile < 20 && z.spalte >= 0 && z.spalte < 25).Select(z => z.zeile * 25 + z.spalte).ToList();
                Assert.Equal(3, erwartet.Count);
                Assert.Equal(erwartet, Markiert(form));
                Assert.Equal("3", Element<Label>(form, "lbl_gesetzte_Felder").Text);
            }
            form.Close();
        }

        [Fact]
        public void ZuruecksetzenLeertDasSpielfeld()
        {
            frmMain form = Starten();
            Klicken(form, "btnFigur1");
            Klicken(form, "btnLoesung");
            Klicken(form, "btnZuruecksetzen");
            Assert.Empty(Markiert(form));
            Assert.Equal("0", Element<Label>(form, "lbl_gesetzte_Felder").Text);
            Assert.False(Element<Label>(form, "lblLoesungenGefunden").Visible);
            Assert.False(Element<Button>(form, "btnVor").Visible);
            Assert.Single(Enumerable.Range(1, Stein.Buttonanzahl).Select(i => Element<Button>(form, "button" + i).BackColor).Distinct());
            form.Close();
        }

        // Lädt Figur 1 und löst sie mit START; gesetzt ist die Farbe eines gesetzten Felds davor.
        static frmMain Figur1Geloest(out Color gesetzt)
        {
            frmMain form = Starten();
            Klicken(form, "btnFigur1");
            gesetzt = Element<Button>(form, "button" + (Figur1[0] + 1)).BackColor;
            Assert.Empty(MitDialogen(() => Klicken(form, "btnLoesung")));
            return form;
        }

        [Fact]
        public void StartFindetAlleLoesungenUndZeigtDieErste()
        {
            Color gesetzt;
            frmMain form = Figur1Geloest(out gesetzt);
            // 160 Lösungen, unabhängig gezählt
            Assert.Equal(160, form.AnzahlLoesungen);
            Assert.Equal("Lösung 1 von 160", Element<Label>(form, "lblLoesungenGefunden").Text);
            PruefeUeberdeckung(Steine(form.Loesung9[159]), Figur1);
            PruefeUeberdeckung(Steine(form.Loesung9[0]), Figur1);
            PruefeFarben(form, Steine(form.Loesung9[0]), gesetzt);
            Assert.Equal("START", Element<Button>(form, "btnLoesung").Text);
            Assert.Equal(Color.Green, Element<Button>(form, "btnLoesung").BackColor);

            Klicken(form, "btnZuruecksetzen");
            Markieren(form, 2, 2, "XXXXXXXXX", "XXXXXXXXX", "XXXXXXXXX", "XXXXXXXXX", "XXXXXXXX");
            Assert.Equal(new[] { " Die Anzahl gesetzter Felder muss 45 betragen!" }, MitDialogen(() => Klicken(form, "btnLoesung")));
            Markieren(form, 7, 2, "XXXXXXXXXXXXXXXX");
            Assert.Equal(new[] { " Die Anzahl gesetzter Felder muss 45 betragen!" }, MitDialogen(() => Klicken(form, "btnLoesung")));
            // Keine neue Suche: die 160 Lösungen von vorher bleiben gezählt.
            Assert.Equal(160, form.AnzahlLoesungen);
            form.Close();
        }

        [Fact]
        public void VorUndZurueckBlaetternDurchDieLoesungen()
        {
            Color gesetzt;
            frmMain form = Figur1Geloest(out gesetzt);
            Label text = Element<Label>(form, "lblLoesungenGefunden");
            Klicken(form, "btnVor");
            Assert.Equal("Lösung 2 von 160", text.Text);
            PruefeFarben(form, Steine(form.Loesung9[1]), gesetzt);
            Klicken(form, "btnZurueck");
            Klicken(form, "btnZurueck");
            Assert.Equal("Lösung 1 von 160", text.Text);
            PruefeFarben(form, Steine(form.Loesung9[0]), gesetzt);
            for (int i = 0; i < 160; i++)
            {
                Klicken(form, "btnVor");
            }
            Assert.Equal("Lösung 160 von 160", text.Text);
            form.Close();
        }

        [Fact]
        public void StoppBeendetDieSucheUndBehaeltDieLoesungen()
        {
            frmMain form = Starten();
            Klicken(form, "btnFigur11");
            Button start = Element<Button>(form, "btnLoesung");
            Beobachten(() => start.PerformClick(), () =>
            {
                if (form.AnzahlLoesungen >= 3 && start.Text == "STOP")
                {
                    start.PerformClick();
                }
            });
            int gefunden = form.AnzahlLoesungen;
            Assert.InRange(gefunden, 3, 9143);
            Assert.Equal("Lösung 1 von " + gefunden, Element<Label>(form, "lblLoesungenGefunden").Text);
            Assert.Equal("START", start.Text);
            PruefeUeberdeckung(Steine(form.Loesung9[gefunden - 1]), Markiert(form));

            // Die nächste Suche läuft wieder bis zum Ende.
            Klicken(form, "btnFigur1");
            start.PerformClick();
            Assert.Equal(160, form.AnzahlLoesungen);
            form.Close();
        }

        [Fact]
        public void SpeichernUndOeffnenBringenDieFigurZurueck()
        {
            frmMain form = Starten();
            string pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pzn");
            string falsch = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pzn");
            try
            {
                Klicken(form, "btnFigur1");
                Assert.Empty(MitDialogen(() => Menue(form, "menuDatei", "speichernUnterToolStripMenuItem").PerformClick(), DateiWaehlen(pfad)));
                string inhalt = File.ReadAllText(pfad);
                Assert.Equal(502, inhalt.Length);
                Assert.EndsWith("\r\n", inhalt);

                Klicken(form, "btnZuruecksetzen");
                Assert.Empty(MitDialogen(() => Menue(form, "menuDatei", "menuDateiOeffnen").PerformClick(), DateiWaehlen(pfad)));
                Assert.Equal(Figur1, Markiert(form));
                Assert.Equal("45", Element<Label>(form, "lbl_gesetzte_Felder").Text);
                Assert.Equal(Color.Green, Element<Label>(form, "lbl_gesetzte_Felder").ForeColor);

                File.WriteAllText(falsch, new string('1', 500) + "\n");
                Assert.Equal(new[] { "Die Datei konnte nicht geöffnet werden!" },
                    MitDialogen(() => Menue(form, "menuDatei", "menuDateiOeffnen").PerformClick(), DateiWaehlen(falsch)));
                Assert.Equal(Figur1, Markiert(form));
            }
            finally
            {
                File.Delete(pfad);
                File.Delete(falsch);
                form.Close();
            }
        }

        [Fact]
        public void SteinButtonSuchtEindeutigeVorgaben()
        {
            frmMain form = Starten();
            Klicken(form, "btnFigur1");
            Assert.Equal(68, form.PositionenErmitteln9(7).GetLength(0));
            List<string> meldungen = MitDialogen(() => Klicken(form, "btnStein7"));
            // 16 der 68 Lagen des Z lassen genau eine Lösung, unabhängig gezählt
            Assert.Equal(Enumerable.Repeat("Treffer!", 16).Concat(new[] { "Suche abgeschlossen. 16 eindeutige Vorgabe(n) für Stein 7 gefunden." }), meldungen);
            Assert.Equal(Figur1, Markiert(form));
            Assert.Equal(int.MaxValue, form.MaxLoesungen);

            // Figur 8, in die Ecke links oben geschoben, wo der abgesonderte Stein I auf ihren Feldern
            // läge: 1 der 27 Lagen des I lässt genau eine Lösung, unabhängig gezählt
            Klicken(form, "btnFigur8");
            for (int i = 0; i < 5; i++) Klicken(form, "btnoben");
            for (int i = 0; i < 7; i++) Klicken(form, "btnlinks");
            List<int> ecke = Markiert(form);
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, ecke.Take(5));
            meldungen = MitDialogen(() => Klicken(form, "btnStein2"));
            Assert.Equal(new[] { "Treffer!", "Suche abgeschlossen. 1 eindeutige Vorgabe(n) für Stein 2 gefunden." }, meldungen);
            Assert.Equal(ecke, Markiert(form));

            Klicken(form, "button1");
            Assert.Equal(new[] { "Es müssen genau 45 Felder ausgewählt sein." }, MitDialogen(() => Klicken(form, "btnStein7")));
            form.Close();
        }

        [Fact]
        public void SchachbrettmusterWirdEinUndAusgeschaltet()
        {
            frmMain form = Starten();
            Button schach = Element<Button>(form, "btnSchachbrettmuster");
            try
            {
                MitDialogen(() => schach.PerformClick(), dialog => Klicken(dialog, "btnAbbrechen"));
                Assert.False(Schach.schachbrettmuster);
                Assert.Equal("Schachbrettmuster\nwählen", schach.Text);

                MitDialogen(() => schach.PerformClick(), dialog =>
                {
                    Element<CheckBox>(dialog, "chkStein8").Checked = true;
                    Klicken(dialog, "btnAktivieren");
                });
                Assert.True(Schach.schachbrettmuster);
                // Der Haken beim L (Id 8) setzt das Flag, das paritaet1 für Id 8 liest.
                Assert.True(Schach.f_paritaet);
                Assert.False(Schach.l_paritaet);
                Assert.Equal("Schachbrettmuster\ndeaktivieren", schach.Text);
                Assert.Equal(Color.Yellow, schach.BackColor);

                schach.PerformClick();
                Assert.False(Schach.schachbrettmuster);
                Assert.Equal("Schachbrettmuster\nwählen", schach.Text);
                Assert.Equal(Color.WhiteSmoke, schach.BackColor);
            }
            finally
            {
                Schach.schachbrettmuster = false;
                form.Close();
            }
        }

        // 3 x 20 mit einem 2 x 2-Fuß: 64 Felder, 76 Lösungen mit 13 Steinen, unabhängig gezählt
        static readonly string[] Balken = { "XXXXXXXXXXXXXXXXXXXX", "XXXXXXXXXXXXXXXXXXXX", "XXXXXXXXXXXXXXXXXXXX", "XX", "XX" };

        [Fact]
        public void LoesungDLXLoest60Felder()
        {
            frmMain form = Starten();
            List<int> figur = Markieren(form, 2, 2, Enumerable.Repeat("XXXXXXXXXX", 6).ToArray());
            Color gesetzt = Element<Button>(form, "button" + (figur[0] + 1)).BackColor;
            form.loesung_DLX();
            // 6 x 10 hat 2339 Lösungen bis auf Symmetrie.
            Assert.Equal(2339, form.AnzahlLoesungen);
            Assert.Equal("Lösung 1 von 2339", Element<Label>(form, "lblLoesungenGefunden").Text);
            PruefeUeberdeckung(Steine(form.Loesung[2338]), figur);
            PruefeFarben(form, Steine(form.Loesung[0]), gesetzt);
            Assert.True(form.LoesenIstFertig);
            form.Close();
        }

        [Fact]
        public void LoesungDLXLoest64FelderMit13Steinen()
        {
            frmMain form = Starten();
            List<int> figur = Markieren(form, 2, 2, Balken);
            Color gesetzt = Element<Button>(form, "button" + (figur[0] + 1)).BackColor;
            form.loesung_DLX();
            Assert.Equal(76, form.AnzahlLoesungen);
            for (int i = 0; i < 76; i++)
            {
                Assert.Equal(13, Steine(form.Loesung[i]).Length);
                PruefeUeberdeckung(Steine(form.Loesung[i]), figur);
            }
            PruefeFarben(form, Steine(form.Loesung[0]), gesetzt);
            form.Close();
        }

        [Fact]
        public void LoesungDLXHaeltDasSchachbrettmusterEin()
        {
            frmMain form = Starten();
            Markieren(form, 2, 2, Balken);
            form.loesung_DLX();
            // Die Farben der ersten Lösung werden gewählt, damit es mindestens eine Lösung gibt.
            Dictionary<int, bool> gerade = Steine(form.Loesung[0]).Where(s => s.Id <= 12).ToDictionary(s => s.Id, s => ErstesQuadrat(form, s) % 2 == 0);
            try
            {
                MitDialogen(() => Klicken(form, "btnSchachbrettmuster"), dialog =>
                {
                    foreach (int id in gerade.Keys)
                    {
                        Element<CheckBox>(dialog, "chkStein" + id).Checked = gerade[id];
                    }
                    Klicken(dialog, "btnAktivieren");
                });
                form.loesung_DLX();
            }
            finally
            {
                Schach.schachbrettmuster = false;
            }
            Assert.InRange(form.AnzahlLoesungen, 1, 75);
            for (int i = 0; i < form.AnzahlLoesungen; i++)
            {
                // Alle Steine liegen wie gewählt oder alle auf der anderen Farbe.
                List<bool> wieGewaehlt = Steine(form.Loesung[i]).Where(s => s.Id <= 12).Select(s => (ErstesQuadrat(form, s) % 2 == 0) == gerade[s.Id]).Distinct().ToList();
                Assert.Single(wieGewaehlt);
            }
            form.Close();
        }

        // Das erste Quadrat eines gelegten Steins, nach den Lagen in SteinArray
        static int ErstesQuadrat(frmMain form, Stein stein)
        {
            HashSet<int> zellen = new HashSet<int>(Quadrate(stein));
            foreach (Stein lage in form.SteinArray.Where(l => l.Id == stein.Id))
            {
                int[] versatz = Quadrate(lage).Select(q => q - lage.ButtonW1).ToArray();
                foreach (int erstes in zellen)
                {
                    if (zellen.SetEquals(versatz.Select(v => erstes + v)))
                    {
                        return erstes;
                    }
                }
            }
            throw new InvalidOperationException("keine Lage für Stein " + stein.Id);
        }

        [Fact]
        public void InfoZeigtDenDialogUndBeendenSchliesst()
        {
            EigenerThread(() =>
            {
                frmMain form = Starten();
                List<Form> geoeffnet = new List<Form>();
                MitDialogen(() => Menue(form, "menuHilfe", "menuHilfeInfo").PerformClick(), dialog =>
                {
                    geoeffnet.Add(dialog);
                    Klicken(dialog, "btnOK");
                });
                Assert.IsType<frmInfo>(Assert.Single(geoeffnet));
                Menue(form, "menuDatei", "menuDateiBeenden").PerformClick();
                Assert.True(form.IsDisposed);
            });
        }
    }
}
