/*
 * Delegate signature for handlers of pie chart item focus events.
 */
namespace SelneRia.UI.Controls.PieChartControls {
    public delegate void PieChartItemFocusEventHandler(object sender, PieChart.PieChartItemFocusEventArgs e);
}
