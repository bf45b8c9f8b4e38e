// Stand-in for the outside Cobra.Util library: ends the pending edit of a binding source.
using System.Windows.Forms;

namespace Cobra.Util
{
    public static class Developer
    {
        public static void EndEditBinding(BindingSource bindingSource)
        {
            bindingSource.EndEdit();
        }
    }
}
