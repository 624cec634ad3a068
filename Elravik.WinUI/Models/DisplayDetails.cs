/*
 * Plain record of one monitor's identity, bounds and numbering, with a scale factor computed from
 * the two rectangles.
 */
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml.Media;
using Windows.System;
using Windows.UI;

namespace Elravik.WinUI.Models
{
	public class DisplayDetails
	{
		public DisplayId Id { get; set; }
		public bool IsPrimary { get; set; }
		public Windows.Foundation.Rect Bounds { get; set; }
		public Windows.Foundation.Rect OuterBounds { get; set; }
		/// <summary>
		/// Ratio of the two widths, e.g. 2560 over 1280 gives 2.0.
		/// </summary>
		public double DpiScale => this.Bounds.Width / this.OuterBounds.Width;
		public string FriendlyName { get; set; }
		public string GDIName { get; set; }
		public int DisplayNumber { get; set; }
	}
}
