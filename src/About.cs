using System.Reflection;
using System.Windows.Forms;

namespace ContractTray
{
    /// <summary>
    /// The program's name, version and copyright, read from the assembly.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // Both attributes must be on the assembly, because these lines cast and read them with
            // no null check.
            ProductLabel.Text = ((AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute))).Product;
            VersionLabel.Text = "Verzió: " + assembly.GetName().Version;
            CopyrightLabel.Text = ((AssemblyCopyrightAttribute)assembly.GetCustomAttribute(typeof(AssemblyCopyrightAttribute))).Copyright;
        }
    }
}
