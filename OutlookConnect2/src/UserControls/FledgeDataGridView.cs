using System.Windows.Forms;

namespace OutlookConnect2.UserControls
{
    /// <summary>
    /// DataGridView van de add-in; de formulieren stellen alles zelf in.
    /// </summary>
    public class FledgeDataGridView : DataGridView
    {
    }
}
