// Stand-in for the outside LorlaLiaLicence library's licence view: says that no valid licence was found.
using System.Windows.Forms;

namespace LorlaLiaLicence.Licence
{
    public class LicenceViewForm : Form
    {
        public LicenceViewForm(string path)
        {
            Button closeButton = new Button { Text = "Bezárás", Dock = DockStyle.Bottom };
            closeButton.Click += (sender, e) => this.Close();
            this.Controls.Add(new Label { Name = "MessageLabel", Dock = DockStyle.Fill, Text = "Nem található érvényes licenc ebben a mappában: " + path });
            this.Controls.Add(closeButton);
            this.CancelButton = closeButton;
            this.Text = "Licence ellenőrzés";
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
