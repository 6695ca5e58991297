using System;
using DevExpress.XtraEditors;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Etiqueta removível de categoria ou material.
    /// </summary>
    public partial class TagUserControl : XtraUserControl
    {
        private readonly Action onRemove;

        public TagUserControl(string text, Action onRemove)
        {
            InitializeComponent();
            this.onRemove = onRemove;
            labelText.Text = text;
            // O botão fica logo depois do texto, e a etiqueta tem a largura dos dois.
            buttonRemove.Left = labelText.Right + 4;
            Width = buttonRemove.Right + 3;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Quem criou a etiqueta tira o item da sua lista; a etiqueta sai do painel.
            onRemove();
            Dispose();
        }
    }
}
