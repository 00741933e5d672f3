/*
 * Window conditions, each checked against a window handle, plus records that pair a condition with
 * a click point or with closing a window. IsMatch takes the handle as its first argument and reads
 * the window's class, title or client size through the Helper delegates. CombinConditon requires
 * all of its children to match. ScaleByDpi rescales stored pixel sizes by a rate, and the
 * composite forwards it to each child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using IxreVik.Game.Chess.Connector;



namespace IxreVik.Game.Chess.Connector
{
	[Serializable]
	public class BaseCondition
	{
		/// <summary>
		/// The base condition matches anything, with or without arguments. The click and close
		/// records fall back to it when given no other condition.
		/// </summary>
		public virtual bool IsMatch(params object[] paramObs)
		{
			return true;
		}

		public virtual void ScaleByDpi(double dpiScale_ImagePixel_ConvertTo_UI_Rate)
		{

		}
	}


	[Serializable]
	public class CombinConditon : BaseCondition
	{
		List<BaseCondition> _conditions = new List<BaseCondition>();
		public void Add(BaseCondition condition)
		{
			_conditions.Add(condition);
		}
		public override void ScaleByDpi(double dpiScale_ImagePixel_ConvertTo_UI_Rate)
		{
			foreach (var c in _conditions)
			{
				c.ScaleByDpi(dpiScale_ImagePixel_ConvertTo_UI_Rate);
			}
		}
		/// <summary>
		/// Logical AND: stops at the first child that fails, and an empty list matches.
		/// </summary>
		public override bool IsMatch(params object[] paramObs)
		{
			foreach (var c in _conditions)
			{
				bool match = c.IsMatch(paramObs);
				if (!match)
				{
					return false;
				}
			}
			return true;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("联合条件：");
			foreach (var c in _conditions)
			{
				sb.Append(c.ToString() + ";");
			}
			return sb.ToString();
		}
	}


	[Serializable]
	public class WindowClassAndTitleConditon : BaseCondition
	{
		public string Class { get; set; }
		public string Title { get; set; }
		public WindowClassAndTitleConditon()
		{

		}

		public WindowClassAndTitleConditon(string @class, string title)
		{
			this.Class = @class;
			this.Title = title;
		}

		/// <summary>
		/// Returns true when both names are null or empty, and false when only one is. Otherwise
		/// the longer name is swapped into a so the substrings fit. Only the first min(7, shorter
		/// length) characters are compared, case-sensitively. Example: "Edit" and "Editor" compare
		/// "Edit" with "Edit" and match, while "ComboBoxEx" and "ComboLBox" compare "ComboBo" with
		/// "ComboLB" and fail.
		/// </summary>
		public static bool WindowClassLike(string a, string b)
		{
			if (string.IsNullOrEmpty(a))
			{
				if (string.IsNullOrEmpty(b))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(b))
				{
					return false;
				}
				//					如果取得窗口类名为"MozillaUIWindowClass"，且实际为"MozillaUIWindowClass-1"或"MozillaUIWindowClass-2"则类名也是匹配的。考察一例：取窗口类名为"XLUEDMainFrame"，访问窗口类名为"XLUEDMainFrame-"就匹配了。
				int minLen;
				if (a.Length < b.Length)
				{
					string c = a;
					a = b;
					b = c;
				}
				minLen = Math.Min(7, b.Length);
				return a.Substring(0, minLen) == b.Substring(0, minLen);
			}
		}

		/// <summary>
		/// paramObs[0] must be an IntPtr window handle or the cast throws; with no arguments the
		/// result is false. A null Class or Title is skipped. The title must be equal exactly, so
		/// an empty Title requires empty window text, and the class goes through WindowClassLike.
		/// </summary>
		public override bool IsMatch(params object[] paramObs)
		{
			if (paramObs.Length > 0)
			{
                IntPtr hwnd = (IntPtr)paramObs[0];
                string express_WindowsClass = Helper.GetClassName(hwnd);
				string express_WindowsText = Helper.GetWindowText(hwnd);

				if (this.Class == null && this.Title == null)
				{
					return true;
				}
				else if (this.Class == null)
				{
					return express_WindowsText == this.Title;
				}
				else if (this.Title == null)
				{
					return WindowClassAndTitleConditon.WindowClassLike(express_WindowsClass, this.Class);
				}
				else
				{
					return (WindowClassAndTitleConditon.WindowClassLike(express_WindowsClass, this.Class)) && (express_WindowsText == this.Title);
				}
			}

			return false;
		}
		public override string ToString()
		{
            return "限定窗口类名为" + this.Class + "且标题为" + this.Title;
		}
	}

	[Serializable]
	public class WindowClientSizeConditon : BaseCondition
	{
		public System.Drawing.Size ClientSize { get; set; }
		public WindowClientSizeConditon()
		{
		}
		public WindowClientSizeConditon(int sizeX, int sizeY)
		{
			this.ClientSize = new System.Drawing.Size(sizeX, sizeY);
		}

		/// <summary>
		/// Each scaled dimension goes through Math.Round, which rounds halves to even. At rate
		/// 1.25, 800×600 gives 1000×750; at rate 1.5, a width of 101 gives 151.5 and rounds to 152.
		/// PointToRate does the same for points.
		/// </summary>
		public static System.Drawing.Size SizeToRate(System.Drawing.Size size, double totalRate)
		{
			return new System.Drawing.Size((int)Math.Round((double)size.Width * (double)totalRate), (int)Math.Round((double)size.Height * (double)totalRate));
		}
		public static System.Drawing.Point PointToRate(System.Drawing.Point point, double totalRate)
		{
			return new System.Drawing.Point((int)Math.Round((double)point.X * (double)totalRate), (int)Math.Round((double)point.Y * (double)totalRate));
		}

		/// <summary>
		/// Rescales the stored size in place, so calling it twice applies the rate twice.
		/// </summary>
		public override void ScaleByDpi(double dpiScale_ImagePixel_ConvertTo_UI_Rate)
		{
			this.ClientSize = WindowClientSizeConditon.SizeToRate(this.ClientSize, dpiScale_ImagePixel_ConvertTo_UI_Rate);
		}
		/// <summary>
		/// Same argument rule as the class-and-title condition; whether stored and actual client
		/// sizes agree is left to Solution.SizeSimilar.
		/// </summary>
		public override bool IsMatch(params object[] paramObs)
		{
			if (paramObs.Length > 0)
			{
                IntPtr hwnd = (IntPtr)paramObs[0];
                System.Drawing.Rectangle rect = Helper.GetWindowClientRectangle(hwnd);
				var exressClientSize = rect.Size;
				if (Solution.SizeSimilar(this.ClientSize, exressClientSize))
				{
					return true;
				}
				return false;
			}

			return false;
		}
		public override string ToString()
		{
            return "限定窗口客户区域大小为" + this.ClientSize.ToString();
		}
	}

	[Serializable]
	public class ConditionClickPoint
	{
		public BaseCondition Condition { get; set; }
		public System.Drawing.Point Point { get; set; }

		public bool ForceRealClick { get; set; }
        // 在没有王时点击
        public bool ExecuteOnlyWhenINoKing { get; set; }

        public ConditionClickPoint(BaseCondition condition, System.Drawing.Point point)
		{
			this.Condition = condition;
			this.Point = point;
		}

		public ConditionClickPoint(System.Drawing.Point point)
		{
			this.Condition = new BaseCondition();
			this.Point = point;
		}

		public ConditionClickPoint(int x, int y)
		{
			this.Condition = new BaseCondition();
			this.Point = new System.Drawing.Point(x, y);
		}

		public ConditionClickPoint(string @class, string title, int pointX, int pointY)
		{
			this.Condition = new WindowClassAndTitleConditon(@class, title);
			this.Point = new System.Drawing.Point(pointX, pointY);
		}

		public ConditionClickPoint(int sizeX, int sizeY, int pointX, int pointY)
		{
			this.Condition = new WindowClientSizeConditon(sizeX, sizeY);
			this.Point = new System.Drawing.Point(pointX, pointY);
		}

		/// <summary>
		/// The combined condition checks class and title first and tests the size only if they
		/// match.
		/// </summary>
		public ConditionClickPoint(string @class, string title, int sizeX, int sizeY, int pointX, int pointY)
		{
			var c1 = new WindowClassAndTitleConditon(@class, title);
			var c2 = new WindowClientSizeConditon(sizeX, sizeY);
			var cc = new CombinConditon();
			cc.Add(c1);
			cc.Add(c2);
			this.Condition = cc;
			this.Point = new System.Drawing.Point(pointX, pointY);
		}
		/// <summary>
		/// A null Condition leaves an empty gap in the text rather than throwing.
		/// </summary>
		public override string ToString()
		{
			return "如果 " + this.Condition?.ToString() + "则点击" + this.Point.ToString();
		}
		int _interDelayMillisecond = 0;
		/// <summary>
		/// The getter raises any value below 50 to 50 and stores it, so setting 20 reads back as
		/// 50.
		/// </summary>
		public int InterDelayMillisecond { get { if (_interDelayMillisecond < 50) { _interDelayMillisecond = 50; } return _interDelayMillisecond; } set { _interDelayMillisecond = value; } }
	}

	[Serializable]
	public class ConditionCloseWindow
	{
		public BaseCondition Condition { get; set; }
		public bool ExecuteOnlyWhenINoKing { get; set; }

        public ConditionCloseWindow(BaseCondition condition)
		{
			this.Condition = condition;
		}

		/// <summary>
		/// The parameterless form uses the always-matching BaseCondition.
		/// </summary>
		public ConditionCloseWindow()
		{
			this.Condition = new BaseCondition();
		}

		public ConditionCloseWindow(int sizeX, int sizeY)
		{
			this.Condition = new WindowClientSizeConditon(sizeX, sizeY);
		}

		public ConditionCloseWindow(string @class, string title)
		{
			this.Condition = new WindowClassAndTitleConditon(@class, title);
		}

		public ConditionCloseWindow(string @class, string title, int sizeX, int sizeY)
		{
			var c1 = new WindowClassAndTitleConditon(@class, title);
			var c2 = new WindowClientSizeConditon(sizeX, sizeY);
			var cc = new CombinConditon();
			cc.Add(c1);
			cc.Add(c2);
			this.Condition = cc;
		}
		public override string ToString()
		{
			return "如果 " + this.Condition?.ToString();
		}

	}
}
