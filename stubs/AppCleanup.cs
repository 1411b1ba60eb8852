// Stand-in for the licensing: no licence server is reached. An unactivated copy runs, and every
// activation is refused, so saving stays locked until something else sets AppState.IsActivated.
using System.Windows.Forms;
using App.Strings;

namespace App.Keywords
{
    internal static class AppCleanup
    {
        internal static bool Validate()
        {
            return true;
        }

        internal static void Activate()
        {
            MessageBox.Show(StringTable.ActivationRefusedMessage(), StringTable.RegisterPromptTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
