/*
 * Delegate signature for handlers of pie chart item events.
 */
namespace SelneRia.UI.Controls.PieChartControls {
    public delegate void PieChartItemEventHandler(object sender, PieChart.PieChartItemEventArgs e);
}
