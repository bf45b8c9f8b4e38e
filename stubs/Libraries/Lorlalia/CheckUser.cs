// Stand-in for the outside Lorlalia.Login library: sign-in is not rebuilt. A plain prompt asks for the
// user id; cancel, an empty field or a non-number gives 0, a failed sign-in.
using System.Windows.Forms;

namespace Lorlalia.Login
{
    public class CheckUser
    {
        public int Check(string server, string catalog)
        {
            using (Form prompt = new Form { Text = "Bejelentkezés: " + server + " / " + catalog, Width = 300, Height = 130, StartPosition = FormStartPosition.CenterScreen })
            {
                TextBox userIdBox = new TextBox { Name = "UserIdBox", Left = 10, Top = 30, Width = 260 };
                Button okButton = new Button { Text = "OK", Left = 110, Top = 60, DialogResult = DialogResult.OK };
                Button cancelButton = new Button { Text = "Mégse", Left = 195, Top = 60, DialogResult = DialogResult.Cancel };
                prompt.Controls.AddRange(new Control[] { new Label { Text = "Felhasználó azonosító:", Left = 10, Top = 8, Width = 260 }, userIdBox, okButton, cancelButton });
                prompt.AcceptButton = okButton;
                prompt.CancelButton = cancelButton;

                int userId;
                if (prompt.ShowDialog() == DialogResult.OK && int.TryParse(userIdBox.Text, out userId)) return userId;
                return 0;
            }
        }
    }
}
