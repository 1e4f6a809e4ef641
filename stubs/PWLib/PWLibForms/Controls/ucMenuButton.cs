// Replacement for the library type PWLibForms.Controls.ucMenuButton: written from its callers in this program.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PWLibForms.Controls
{
    /// <summary>A button that drops its Menu down below itself when clicked.</summary>
    public class ucMenuButton : Button
    {
        public ContextMenuStrip Menu { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Menu != null)
                Menu.Show(this, new Point(0, Height));
        }
    }
}
