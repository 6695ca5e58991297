/*
 * Supplies Brazilian Portuguese text for the DevExpress filter UI elements, such as the
 * clear-filters command, the values and text-filter labels, the close button and two input
 * prompts. Ids without a case fall through to the base FilterUIElementLocalizer text.
 */
using DevExpress.Utils.Filtering.Internal;

namespace TeldeNia.Localization
{
    /// <summary>
    /// FilterUIElementLocalizer com tradução da interface do usuário para Português BR.
    /// </summary>
    public class PtBr_FilterUIElementLocalizer : FilterUIElementLocalizer
    {
        #region FilterUIElementLocalizer

        public override string Language
        {
            get
            {
                return "Português BR";
            }
        }

        /// <summary>
        /// Six ids are translated here. Any other id reaches the default branch and gets the base
        /// text unchanged.
        /// </summary>
        public override string GetLocalizedString(FilterUIElementLocalizerStringId id)
        {
            switch (id)
            {
                case FilterUIElementLocalizerStringId.ClearFilters:
                    return "Limpar filtros";
                case FilterUIElementLocalizerStringId.ValuesLabel:
                    return "Valores";
                case FilterUIElementLocalizerStringId.TextFilterLabel:
                    return "Filtros de texto";
                case FilterUIElementLocalizerStringId.CloseDropDown:
                    return "Fechar";
                // The two null-value prompts are the hint shown while the text box is empty. The
                // filter-builder box and the condition editor get different wording.
                case FilterUIElementLocalizerStringId.FilterTextBoxFilterBuilderNullValuePrompt:
                    return "Digite o que procura...";
                case FilterUIElementLocalizerStringId.FilterTextBoxConditionEditVisibleNullValuePrompt:
                    return "Digite um valor...";
                default:
                    return base.GetLocalizedString(id);
            }
        }

        #endregion
    }
}
