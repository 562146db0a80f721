using System.ComponentModel;
using System.Windows.Forms;

namespace UchuujinTranslateBox
{
    public class NichiBox : PictureBox
    {
        public NichiBox(IContainer container)
        {
            container.Add(this);
        }
    }
}
