/*
 * Translates the DevExpress grid UI into Brazilian Portuguese. This covers the column header menu
 * commands (sorting, grouping, filtering, hiding, best fit), the footer summary names, the group
 * panel text and the prompts for the customization search box and the find panel. Each string is
 * chosen by id in one switch. Ids with no case return the base GridLocalizer text, so an
 * untranslated grid item shows the library default.
 */
using DevExpress.XtraGrid.Localization;

namespace TeldeNia.Localization
{
    /// <summary>
    /// GridLocalizer com tradução da interface do usuário para Portguês BR.
    /// </summary>
    public class PtBr_GridControlLocalizer : GridLocalizer
    {
        #region GridLocalizer

        /// <summary>
        /// Name reported for this localizer. It is only a label; the translated strings come from
        /// GetLocalizedString.
        /// </summary>
        public override string Language
        {
            get
            {
                return "Português BR";
            }
        }

        /// <summary>
        /// Looks up the id in the switch below. The method keeps no state, so it may be called any
        /// number of times and in any order.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.CustomizationFormSearchFieldNullValuePrompt:
                    return "Buscar";
                case GridStringId.MenuColumnSortAscending:
                    return "Ordem ascendente";
                case GridStringId.MenuColumnSortDescending:
                    return "Ordem descendente";
                // MenuColumnRemoveColumn is worded as hiding the column, to match
                // MenuColumnShowColumn, so the two read as a pair.
                case GridStringId.MenuColumnRemoveColumn:
                    return "Esconder esta coluna";
                case GridStringId.MenuColumnShowColumn:
                    return "Mostrar esta coluna";
                case GridStringId.MenuColumnClearSorting:
                    return "Limpar ordenação";
                case GridStringId.MenuColumnClearAllSorting:
                    return "Limpar todas as ordenações";
                case GridStringId.MenuColumnGroup:
                    return "Agrupar por esta coluna";
                case GridStringId.MenuColumnUnGroup:
                    return "Desagrupar";
                case GridStringId.MenuColumnColumnCustomization:
                    return "Seletor de coluna";
                case GridStringId.MenuColumnBandCustomization:
                    return "Seletor de coluna/faixa";
                case GridStringId.MenuColumnBestFit:
                    return "Melhor ajuste";
                case GridStringId.MenuColumnFilter:
                    return "Permitir filtrar";
                case GridStringId.MenuColumnFilterEditor:
                    return "Editor de filtros...";
                case GridStringId.MenuColumnClearFilter:
                    return "Limpar filtro";
                case GridStringId.MenuColumnShowFilterEditor:
                    return "Mostrar filtro de coluna";
                // The auto filter row and the find panel each have separate show and hide ids, so
                // each state gets its own translated text.
                case GridStringId.MenuColumnAutoFilterRowShow:
                    return "Mostrar linha de filtragem automática";
                case GridStringId.MenuColumnAutoFilterRowHide:
                    return "Esconder linha de filtragem automática";
                case GridStringId.MenuColumnFindFilterShow:
                    return "Mostrar painel de busca";
                case GridStringId.MenuColumnFindFilterHide:
                    return "Esconder painel de busca";
                case GridStringId.MenuColumnBestFitAllColumns:
                    return "Melhor ajuste (todas as colunas)";
                case GridStringId.MenuColumnResetGroupSummarySort:
                    return "Limpar filtro do resumo";
                // Composite format string whose placeholders {0}, {1} and {2} are filled in when
                // the text is formatted. Each placeholder must stay in the string; removing one
                // drops that value from the menu item.
                case GridStringId.MenuColumnGroupSummarySortFormat:
                    return "{1} by '{0}' - {2}";
                case GridStringId.MenuFooterSum:
                    return "Soma";
                case GridStringId.MenuFooterMin:
                    return "Mín.";
                case GridStringId.MenuFooterMax:
                    return "Máx.";
                case GridStringId.MenuFooterCount:
                    return "Contagem";
                case GridStringId.MenuFooterAverage:
                    return "Média";
                case GridStringId.MenuFooterNone:
                    return "Nenhum";
                case GridStringId.MenuGroupPanelShow:
                    return "Mostrar painel de agrupamento";
                case GridStringId.MenuGroupPanelHide:
                    return "Esconder painel de agrupamento";
                case GridStringId.GridGroupPanelText:
                    return "Arraste o título de uma coluna para este campo para agrupar";
                case GridStringId.MenuGroupPanelFullExpand:
                    return "Expandir completamente";
                case GridStringId.MenuGroupPanelFullCollapse:
                    return "Retrair completamente";
                // Uses the same prompt as FilterTextBoxFilterBuilderNullValuePrompt in
                // PtBr_FilterUIElementLocalizer, so the find box and the filter text box read
                // alike.
                case GridStringId.FindNullPrompt:
                    return "Digite o que procura...";
                // Every other GridStringId, such as the remaining menu and dialog strings, gets
                // the base localizer text.
                default:
                    return base.GetLocalizedString(id);
            }
        }

        #endregion
    }
}
