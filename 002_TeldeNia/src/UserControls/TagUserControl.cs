using System;
using DevExpress.XtraEditors;

namespace TeldeNia.UserControls
{
    /// <summary>
    /// Etiqueta removível de categoria ou material.
    /// </summary>
    public class TagUserControl : XtraUserControl
    {
        public TagUserControl(string text, Action onRemove)
        {
        }
    }
}
