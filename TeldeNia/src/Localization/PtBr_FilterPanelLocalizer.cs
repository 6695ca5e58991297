/*
 * Supplies Brazilian Portuguese text for the DevExpress filter panel. The control asks the
 * localizer for each string by id. This override answers six ids itself and passes every other id
 * to the base localizer, so unlisted ids keep the library's built-in text.
 */
using DevExpress.XtraEditors;

namespace TeldeNia.Localization
{
    /// <summary>
    /// FilterPanelLocalizer com tradução da interface do usuário para Português BR.
    /// </summary>
    public class PtBr_FilterPanelLocalizer : FilterPanelLocalizer
    {
        #region FilterPanelLocalizer

        public override string Language
        {
            get
            {
                return "Português BR";
            }
        }

        /// <summary>
        /// A plain switch with no state, so the same id always gives the same text. To add a
        /// translation, add one case above the default branch.
        /// </summary>
        public override string GetLocalizedString(FilterPanelLocalizerStringId id)
        {
            switch (id)
            {
                case FilterPanelLocalizerStringId.OfText:
                    return "de";
                case FilterPanelLocalizerStringId.ToText:
                    return "para";
                case FilterPanelLocalizerStringId.AndText:
                    return "e";
                case FilterPanelLocalizerStringId.CommaText:
                    return ",";
                case FilterPanelLocalizerStringId.PlusText:
                    return ".";
                case FilterPanelLocalizerStringId.NoFilterApplied:
                    return "Nenhum filtro aplicado.";
                default:
                    return base.GetLocalizedString(id);
            }
        }

        #endregion
    }
}
