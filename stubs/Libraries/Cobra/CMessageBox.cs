// Stand-in for the outside Cobra.Base library: modal warning message boxes.
using System;
using System.Windows.Forms;

namespace Cobra.Base
{
    public static class CMessageBox
    {
        public static DialogResult Warning(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text, "Figyelmeztetés", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult Warning(IWin32Window owner, string text, string detail)
        {
            return Warning(owner, text + Environment.NewLine + detail);
        }
    }
}
