// Stand-in for the Infragistics UltraGrid layout: bands, value lists, the override settings
// (appearance, accepted and ignored) and the scroll regions dialogs read to place themselves.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The grid's bands, value lists and display settings.
    /// </summary>
    public class UltraGridLayout
    {
        private readonly UltraGrid m_grid;

        internal UltraGridLayout(UltraGrid grid)
        {
            m_grid = grid;
        }

        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public BandsCollection Bands { get; } = new BandsCollection();
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCaption { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();

        /// <summary>
        /// The bands as the designer adds them.
        /// </summary>
        public BandsCollection BandsSerializer
        {
            get { return Bands; }
        }

        /// <summary>
        /// The one row scroll region: the rows on screen.
        /// </summary>
        public RowScrollRegion[] RowScrollRegions
        {
            get { return new[] { new RowScrollRegion(m_grid) }; }
        }

        /// <summary>
        /// The one column scroll region: the column headers on screen.
        /// </summary>
        public ColScrollRegion[] ColScrollRegions
        {
            get { return new[] { new ColScrollRegion(m_grid) }; }
        }
    }

    /// <summary>
    /// The bands of a layout, by position or key.
    /// </summary>
    public class BandsCollection : Collection<UltraGridBand>
    {
        public UltraGridBand this[string key]
        {
            get { return this.First(band => band.Key == key); }
        }
    }

    /// <summary>
    /// Settings shared by the cells, rows and headers; appearance only, accepted and ignored.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public UIElementBorderStyle BorderStyleCardArea { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleEmptyMessageRow { get; set; }
        public UIElementBorderStyle BorderStyleFilterCell { get; set; }
        public UIElementBorderStyle BorderStyleFilterOperator { get; set; }
        public UIElementBorderStyle BorderStyleFilterRow { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleSpecialRowSeparator { get; set; }
        public UIElementBorderStyle BorderStyleSummaryFooter { get; set; }
        public UIElementBorderStyle BorderStyleSummaryFooterCaption { get; set; }
        public UIElementBorderStyle BorderStyleSummaryValue { get; set; }
        public UIElementBorderStyle BorderStyleTemplateAddRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public TextOrientationInfo ColumnHeaderTextOrientation { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
    }

    /// <summary>
    /// The group-by box (appearance only; not shown).
    /// </summary>
    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    /// <summary>
    /// The rows on screen, top down.
    /// </summary>
    public class RowScrollRegion
    {
        private readonly UltraGrid m_grid;

        internal RowScrollRegion(UltraGrid grid)
        {
            m_grid = grid;
        }

        public IEnumerable<VisibleRow> VisibleRows
        {
            get
            {
                DataGridView view = m_grid.View;
                int index = view.FirstDisplayedScrollingRowIndex;
                int count = view.DisplayedRowCount(true);
                for (int shown = 0; index >= 0 && shown < count; shown++)
                {
                    yield return new VisibleRow(m_grid.Rows[index]);
                    index = view.Rows.GetNextRow(index, DataGridViewElementStates.Visible);
                }
            }
        }
    }

    /// <summary>
    /// The column headers on screen, left to right.
    /// </summary>
    public class ColScrollRegion
    {
        private readonly UltraGrid m_grid;

        internal ColScrollRegion(UltraGrid grid)
        {
            m_grid = grid;
        }

        public IEnumerable<VisibleHeader> VisibleHeaders
        {
            get
            {
                return m_grid.View.Columns.Cast<DataGridViewColumn>()
                    .Where(column => column.Visible && column.Displayed)
                    .OrderBy(column => column.DisplayIndex)
                    .Select(column => new VisibleHeader(((UltraGridColumn)column.Tag).Header));
            }
        }
    }

    /// <summary>
    /// A row on screen.
    /// </summary>
    public class VisibleRow
    {
        internal VisibleRow(UltraGridRow row)
        {
            Row = row;
        }

        public UltraGridRow Row { get; }
    }

    /// <summary>
    /// A column header on screen.
    /// </summary>
    public class VisibleHeader
    {
        internal VisibleHeader(GridColumnHeader header)
        {
            Header = header;
        }

        public GridColumnHeader Header { get; }
    }
}
