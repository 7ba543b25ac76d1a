// Stand-in for Panuon.UI.Silver's MessageBoxX, which no registry here serves: it asks the user
// through WPF's own MessageBox. The button texts and brush of the configurations are kept but not
// drawn, since WPF's MessageBox has no place for them.
using Panuon.UI.Silver.Core;
using System.Windows;

namespace Panuon.UI.Silver
{
    public static class MessageBoxX
    {
        public static MessageBoxResult Show(string text, string caption, Window owner, MessageBoxButton button, MessageBoxXConfigurations configurations)
        {
            var image = configurations.MessageBoxIcon == MessageBoxIcon.Warning ? MessageBoxImage.Warning : MessageBoxImage.Information;
            return MessageBox.Show(owner, text, caption, button, image);
        }
    }
}
