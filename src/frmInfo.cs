using System.Drawing;
using System.Windows.Forms;

namespace Pentomino2D
{
    /// <summary>
    /// Info-Dialog (Hilfe > Info)
    /// </summary>
    public class frmInfo : Form
    {
        public frmInfo()
        {
            Label lblName = new Label();
            lblName.Text = "Pentomino2D";
            // A bold 14-point variant of the form's own font family.
            lblName.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
            lblName.Location = new Point(20, 20);
            lblName.AutoSize = true;

            Label lblBeschreibung = new Label();
            lblBeschreibung.Text = "Findet alle Lösungen einer Figur aus 45 Feldern mit 9 der 12 Pentominos.";
            lblBeschreibung.Location = new Point(20, 60);
            lblBeschreibung.Size = new Size(300, 40);

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            // When shown with ShowDialog, a click closes the dialog with DialogResult.OK, and
            // AcceptButton lets Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(130, 110);

            Text = "Info";
            ClientSize = new Size(340, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // Centering on the parent applies when the dialog is shown modally.
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            Controls.Add(lblName);
            Controls.Add(lblBeschreibung);
            Controls.Add(btnOK);
        }
    }
}
