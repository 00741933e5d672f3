/*
 * Window lookups the conditions call. Each delegate is null until assigned, and invoking it while
 * unassigned throws.
 */
using IxreVik.Game.Chess.Connector;
using System;

namespace IxreVik.Game.Chess.Connector
{
	public class Helper
	{
		public static Func<IntPtr, string> GetClassName;
		public static Func<IntPtr, string> GetWindowText;
		public static Func<IntPtr, System.Drawing.Rectangle> GetWindowClientRectangle; 
	}


}
