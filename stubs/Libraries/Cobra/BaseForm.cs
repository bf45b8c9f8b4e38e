// Stand-in for the outside Cobra.Base library: the base form with its filling main panel.
using System.Windows.Forms;

namespace Cobra.Base
{
    public class BaseForm : Form
    {
        protected Panel MainPanel = new Panel { Name = "MainPanel", Dock = DockStyle.Fill };

        public BaseForm()
        {
            this.Controls.Add(this.MainPanel);
        }
    }
}
