// Stand-in for Panuon.UI.Silver's message box settings, which no registry here serves: only the
// members that the program sets.
using System.Windows.Media;

namespace Panuon.UI.Silver.Core
{
    public class MessageBoxXConfigurations
    {
        public MessageBoxIcon MessageBoxIcon { get; set; }

        public Brush ButtonBrush { get; set; }

        public string OKButton { get; set; }

        public string CancelButton { get; set; }
    }
}

namespace Panuon.UI.Silver
{
    public enum MessageBoxIcon
    {
        Info,
        Success,
        Warning
    }
}
