// Stand-in for the Infragistics.Win.Misc group box, a commercial control library that cannot be
// had here: a plain GroupBox with the members the designer form sets. ViewStyle is kept only.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxViewStyle
    {
        Office2007
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public GroupBoxViewStyle ViewStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
