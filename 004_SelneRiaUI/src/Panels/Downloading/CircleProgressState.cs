/*
 * States of a circle progress indicator: running, finished or error.
 */
namespace SelneRia.UI.Panels.Downloading
{
	public enum CircleProgressState
	{
		Running,
		Finished,
		Error
	}
}
