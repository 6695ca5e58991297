using System;
using DevExpress.XtraEditors;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Removable tag of a category or a material.
    /// </summary>
    public partial class TagUserControl : XtraUserControl
    {
        private readonly Action onRemove;

        public TagUserControl(string text, Action onRemove)
        {
            InitializeComponent();
            this.onRemove = onRemove;
            labelText.Text = text;
            // The button sits right after the text, and the tag is as wide as the two.
            buttonRemove.Left = labelText.Right + 4;
            Width = buttonRemove.Right + 3;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Whoever created the tag takes the item out of their list; the tag leaves the panel.
            onRemove();
            Dispose();
        }
    }
}
