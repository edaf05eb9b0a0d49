/*
 * Test helpers that drive the main form the way a user would: they start it, find controls by
 * name, click grid buttons picked from 'X' patterns, and check that a solution's pieces cover a
 * figure exactly once and each has its own colour. Grid cells are 0-based indices, while button
 * names and piece squares count from 1, so the helpers convert between the two. Dialogs opened
 * during an action are handled by a 50 ms timer on the same thread. That timer reads and closes
 * message boxes and passes any other dialog to a supplied answer. Tests whose code ends the
 * message loop run on a separate STA thread, and any exception from that thread is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Ein Formular und seine Dialoge brauchen einen Thread mit Nachrichtenschleife: die Tests laufen nacheinander.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pentomino2D.Tests
{
    /// <summary>
    /// Bedient frmMain wie ein Benutzer und beantwortet die Dialoge, die es öffnet.
    /// </summary>
    static class TestHilfe
    {
        // Das Hauptformular, wie Program es erzeugt, sichtbar
        public static frmMain Starten()
        {
            frmMain form = new frmMain();
            form.Show();
            return form;
        }

        public static T Element<T>(Form form, string name) where T : Control
        {
            // Find also searches nested controls, and Single throws on zero or several matches, so
            // a misspelt name fails the test instead of yielding null.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Klicken(Form form, string name)
        {
            // PerformClick raises Click only when the button can be selected, so a disabled or
            // hidden button is silently not clicked.
            Element<Button>(form, name).PerformClick();
        }

        public static ToolStripMenuItem Menue(Form form, string menue, string eintrag)
        {
            // Both levels are looked up by the item's Name key, not its displayed text.
            return (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[menue]).DropDownItems[eintrag];
        }

        // Klickt die Felder an, die in zeilen mit 'X' stehen, ab Zeile und Spalte 0-basiert
        public static List<int> Markieren(frmMain form, int zeile0, int spalte0, params string[] zeilen)
        {
            List<int> zellen = Zellen(zeile0, spalte0, zeilen);
            foreach (int zelle in zellen)
            {
                // Cell 0 is named button1, hence the +1.
                Klicken(form, "button" + (zelle + 1));
            }
            return zellen;
        }

        public static List<int> Zellen(int zeile0, int spalte0, params string[] zeilen)
        {
            List<int> zellen = new List<int>();
            for (int z = 0; z < zeilen.Length; z++)
            {
                for (int s = 0; s < zeilen[z].Length; s++)
                {
                    if (zeilen[z][s] == 'X')
                    {
                        // For example, zeile0 = 1, spalte0 = 2 and an 'X' at row 0, column 1 of
                        // the pattern gives cell Spaltenanzahl + 3. Other characters are only
                        // gaps, and rows may differ in length.
                        zellen.Add((zeile0 + z) * Stein.Spaltenanzahl + spalte0 + s);
                    }
                }
            }
            return zellen;
        }

        public static List<int> Markiert(frmMain form)
        {
            // The result holds 0-based cell indices in ascending order.
            return Enumerable.Range(0, Stein.Buttonanzahl).Where(i => form.Spielfeld[i]).ToList();
        }

        public static int[] Quadrate(Stein stein)
        {
            return new[] { stein.ButtonW1, stein.ButtonW2, stein.ButtonW3, stein.ButtonW4, stein.ButtonW5 };
        }

        public static Stein[] Steine(EineLoesung9 loesung)
        {
            return new[] { loesung.Stein1, loesung.Stein2, loesung.Stein3, loesung.Stein4, loesung.Stein5, loesung.Stein6, loesung.Stein7, loesung.Stein8, loesung.Stein9 };
        }

        public static Stein[] Steine(EineLoesung loesung)
        {
            // Unused slots have Id 0 and are dropped, so the array length depends on the solution.
            return new[] { loesung.Stein1, loesung.Stein2, loesung.Stein3, loesung.Stein4, loesung.Stein5, loesung.Stein6, loesung.Stein7,
                loesung.Stein8, loesung.Stein9, loesung.Stein10, loesung.Stein11, loesung.Stein12, loesung.Stein13 }.Where(s => s.Id != 0).ToArray();
        }

        // Die Steine überdecken die Figur genau einmal.
        public static void PruefeUeberdeckung(IEnumerable<Stein> steine, IEnumerable<int> figur)
        {
            // Distinct works per piece, so squares shared by two pieces stay duplicated and make
            // the comparison fail. Subtracting 1 turns button numbers into cells.
            List<int> belegt = steine.SelectMany(s => Quadrate(s).Distinct()).Select(q => q - 1).ToList();
            // Sorting both sides makes the check independent of order.
            Assert.Equal(figur.OrderBy(z => z), belegt.OrderBy(z => z));
        }

        // Jeder Stein ist einfarbig, in einer eigenen Farbe, die weder leer noch nur gesetzt heißt.
        public static void PruefeFarben(frmMain form, IEnumerable<Stein> steine, Color gesetzt)
        {
            // Seeding with white and the set colour makes a piece shown in either colour fail like
            // a duplicate.
            HashSet<Color> farben = new HashSet<Color> { Color.White, gesetzt };
            foreach (Stein stein in steine)
            {
                // Squares are already button numbers, so no +1 is needed here.
                List<Color> farbe = Quadrate(stein).Select(q => Element<Button>(form, "button" + q).BackColor).Distinct().ToList();
                Assert.Single(farbe);
                Assert.True(farben.Add(farbe[0]), "Farbe doppelt: " + farbe[0]);
            }
        }

        // Führt aktion aus, während ein Timer im selben Thread alle 50 ms tick aufruft.
        public static void Beobachten(Action aktion, Action tick)
        {
            // A Forms timer ticks through this thread's message loop, so tick runs only while
            // aktion pumps messages, for example inside a modal ShowDialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) => tick();
            timer.Start();
            try
            {
                aktion();
            }
            finally
            {
                // The timer is stopped even when aktion throws, so it cannot fire during later
                // tests.
                timer.Stop();
                timer.Dispose();
            }
        }

        // Führt aktion aus; jede Meldung wird gelesen und geschlossen, jeden anderen Dialog bekommt antwort.
        public static List<string> MitDialogen(Action aktion, Action<Form> antwort = null)
        {
            List<string> meldungen = new List<string>();
            Beobachten(aktion, () =>
            {
                // The list is copied because closing a dialog changes OpenForms while it is being
                // enumerated.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (dialog is frmMain || !dialog.Visible)
                    {
                        continue;
                    }
                    // A message box is recognised by its runtime type name, and its text is read
                    // from a private field.
                    if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        meldungen.Add((string)Feld(dialog.GetType(), dialog, "msgbox_text"));
                        dialog.Close();
                    }
                    else
                    {
                        // If no answer was passed, any other visible dialog reaches a null antwort
                        // here.
                        antwort(dialog);
                    }
                }
            });
            return meldungen;
        }

        // Antwort für einen Datei-Dialog: Dateiname eintragen und bestätigen
        public static Action<Form> DateiWaehlen(string pfad)
        {
            return dialog =>
            {
                // The dialog form's private owner field holds the FileDialog. The name is then
                // typed into its combo box and confirmed with its button.
                object dateiDialog = Feld(dialog.GetType(), dialog, "owner");
                ((ComboBox)Feld(typeof(FileDialog), dateiDialog, "fileNameComboBox")).Text = pfad;
                ((Button)Feld(typeof(FileDialog), dateiDialog, "openSaveButton")).PerformClick();
            };
        }

        static object Feld(Type typ, object objekt, string name)
        {
            // An unknown field name makes GetField return null, so the GetValue call throws.
            return typ.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objekt);
        }

        // Application.Exit beendet die Nachrichtenschleife seines Threads: solche Tests bekommen einen eigenen.
        public static void EigenerThread(Action aktion)
        {
            // Written on the worker thread; it is read only after Join, which orders the access.
            Exception fehler = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    aktion();
                }
                catch (Exception e)
                {
                    fehler = e;
                }
            });
            // Windows Forms and its common dialogs need an STA thread, and this must be set before
            // Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (fehler != null)
            {
                // The thread's exception is kept as the InnerException.
                throw new Exception("Fehler im Thread", fehler);
            }
        }
    }
}
