/*
 * Holds a serializable extra board region: a captured image, its top-left point and its width and
 * height.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;

namespace IxreVik.Game.Chess.Connector
{
	[Serializable]
	public class AddtionPosition
	{
		public Bitmap TotalImage { get; set; }
		public Point Location { get; set; }
		public double BoardWidth { get; set; }
		public double BoardHeight { get; set; }
	}
}
