/*
 * Serializable template holding a bitmap with its top-left point, a click position, a MaxDiff
 * value and a dialog condition; Copy duplicates it.
 */
using System;

using IxreVik.Game.Chess.Connector;



namespace IxreVik.Game.Chess.Connector
{
    [Serializable]
    public class ClickImage
	{
		public System.Drawing.Point ImageLeftTop { get; set; }
		public System.Drawing.Bitmap Image { get; set; }
		public System.Drawing.Point ClickPosition { get; set; }
		public int MaxDiff { get; set; }
		public CombinConditon DialogConditon { get; set; }
		public bool RelativeToTopWindow { get; set; }
		public ClickImage Copy()
		{
			// Shallow clone, then only the bitmap is cloned. DialogConditon stays shared, and
			// Image must not be null.
			ClickImage that = this.MemberwiseClone() as ClickImage;
			that.Image = that.Image.Clone() as System.Drawing.Bitmap;
			return that;
		}
	}

	
}
