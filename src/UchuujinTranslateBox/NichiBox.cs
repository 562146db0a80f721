/*
 * A picture box that registers with the given container and takes keyboard focus whenever the
 * mouse pointer enters it.
 */
using System;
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

        protected override void OnMouseEnter(EventArgs e)
        {
            Focus();
            base.OnMouseEnter(e);
        }
    }
}
