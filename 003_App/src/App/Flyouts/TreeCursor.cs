using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sc = BindingNames.ResourceKeys;
using IxreVik.Game.Chess.Record;

namespace App.Flyouts {
	[System.Serializable]
	class TreeCursor<T> : TreeNode<T>, ICloneable where T : ITreeNodeData<T> {
		TreeNode<T> current;
		#region 扩展
		internal Guid Id;
		internal bool IsMarked = false;
		#endregion

		IxreVik.Game.Chess.Record.WinSide winSide; // 胜负结果

		#region 属性
		/// <summary>
		/// The root of the tree, which is this cursor itself; its GetParent() is null.
		/// </summary>
		public TreeNode<T> GetRootNode() {
			return this;
		}
		#endregion


		public TreeCursor(T aa) : base(aa) {
			MoveTo(this);
		}

		public int GetCurrentDepth() {
			return CurrentNode().GetDepth();
		}


		public TreeNode<T> CurrentNode() {
			return current;
		}

		public void MoveTo(TreeNode<T> aa) {
			if (aa == null) {
				throw new Exception(sc.FG());
			}
			current = aa;

			if (current.GetParent() != null) {
				current.GetParent().SetSelectedChild(current);
			}
		}
		/// <summary>
		/// Selects the path down to the cursor at every level above it; the cursor itself stays
		/// put.
		/// </summary>
		public void SelectPathToCurrent() {
			for (var aa = current; aa.GetParent() != null; aa = aa.GetParent()) {
				aa.GetParent().SetSelectedChild(aa);
			}
		}

		/// <summary>
		/// Each item becomes a child of the one before, so the list is played as one line. An empty
		/// list leaves the cursor where it is.
		/// </summary>
		public void FindOrAddLine(List<T> aa) {
			foreach (var ac in aa) {
				MoveToChild(ac);
			}
		}

		public TreeNode<T> MoveToChild(T aa) {
			TreeNode<T> ab = CurrentNode().AddAndSelectChild(aa);
			current = ab;
			return ab;
		}

		public void MoveToLineEnd() {
			while (CurrentNode().GetSelectedChild() != null) {
				MoveForward();
			}
		}

		public void MoveForward() {
			if (CurrentNode().GetSelectedChild() != null) {
				current = CurrentNode().GetSelectedChild();
			}
		}

		public void MoveToRoot() {
			MoveTo(GetRootNode());
		}

		/// <summary>
		/// Steps back one move; at the root the cursor stays.
		/// </summary>
		public void MoveBack() {
			if (CurrentNode().GetParent() != null) {
				current = CurrentNode().GetParent();
			}
		}

		public List<TreeNode<T>> GetPathToCurrent() {
			return GetPathTo(CurrentNode());
		}

		public List<TreeNode<T>> GetLineThroughCurrent() {
			return GetLineThrough(CurrentNode());
		}

		public override object Clone() {
			TreeCursor<T> aa = new TreeCursor<T>(Data);
			aa.MergeNode(GetRootNode());
			// MergeNode copies the children but not which one is selected at the root.
			TreeNode<T> selected = GetRootNode().GetSelectedChild();
			if (selected != null) {
				aa.GetRootNode().SetSelectedChild(aa.GetRootNode().GetChildren().First(c => c.Data.Equals(selected.Data)));
			}
			aa.MoveTo(aa.GetRootNode());

			// Follows the copy's selected line for as many steps as the source cursor's depth, so
			// the copy's cursor ends at the same depth.
			for (int ab = 0; ab < GetCurrentDepth(); ab++) {
				aa.MoveForward();
			}

			return aa;
		}

		public void MergeTree(TreeCursor<T> aa) {
			GetRootNode().MergeNode(aa.GetRootNode());
		}

		/// <summary>
		/// Makes the deepest line the selected one without moving the cursor. When depths are
		/// equal, the first node found wins. The last call reselects the cursor node at its own
		/// parent.
		/// </summary>
		public void SelectDeepestLine() {
			TreeNode<T> aa = CurrentNode();
			int ab = 0;
			TreeNode<T> ac = GetRootNode();
			foreach (var ae in GetDescendants()) {
				if (ae.GetDepth() > ab) {
					ab = ae.GetDepth();
					ac = ae;
				}
			}
			MoveTo(ac);
			SelectPathToCurrent();
			MoveTo(aa);
		}

		public string FormatTree() {
			return sc.Fg() + GetRootNode().FormatTreeLines(2, CurrentNode()) + sc.FH();
		}

		#region 属性
		public IxreVik.Game.Chess.Record.WinSide GetWinSide() {
			return winSide;
		}
		public void SetWinSide(IxreVik.Game.Chess.Record.WinSide aa) {
			winSide = aa;
		}
		#endregion
	}
	[System.Serializable]
	class TreeNode<T> : ICloneable where T : ITreeNodeData<T> {
		int depth = -1;
		T data;
		List<TreeNode<T>> children = new List<TreeNode<T>>();
		TreeNode<T> parent;
		TreeNode<T> selectedChild;

		public T Data { get => data; set => data = value; }

		#region 属性
		public TreeNode<T> GetParent() {
			return parent;
		}

		void SetParent(TreeNode<T> aa) {
			parent = aa;
		}

		public System.Collections.ObjectModel.ReadOnlyCollection<TreeNode<T>> GetChildren() {
			return children.AsReadOnly();
		}

		public System.Collections.ObjectModel.ReadOnlyCollection<T> GetChildData() {
			return children.Select(aa => aa.Data).ToList().AsReadOnly();
		}

		public TreeNode<T> GetRoot() {
			TreeNode<T> aa = this;
			for (; aa.GetParent() != null; aa = aa.GetParent()) {
			}
			return aa;
		}

		public TreeNode<T> GetLineEnd() {
			return FindLineEnd();
		}

		public TreeNode<T> FindLineEnd() {
			TreeNode<T> aa = this;
			for (; aa.GetSelectedChild() != null; aa = aa.GetSelectedChild()) {
			}
			return aa;
		}

		public TreeCursor<T> GetRootCursor() {
			// Throws InvalidCastException when the root is not a TreeCursor.
			return (TreeCursor<T>)GetRoot();
		}
		#endregion

		public TreeNode(T aa) {
			Data = aa;
			Data.SetOwner(this);
		}

		public void MergeNode(TreeNode<T> aa) {
			if (!Data.Equals(aa.Data)) {
				throw new Exception(sc.Fh());
			}

			Data.Merge(aa.Data);

			foreach (var ac in aa.GetChildren()) {
				var ae = children.FirstOrDefault(ad => ad.Data.Equals(ac.Data));
				if (ae != null) {
					ae.MergeNode(ac);
				} else {
					// Unmatched branches are deep-copied, so the merged tree shares no nodes with
					// the source.
					TreeNode<T> af = ac.Clone() as TreeNode<T>;
					AddChild(af);
				}
			}
		}

		public void AddChild(TreeNode<T> aa) {
			// Contains compares by reference, so adding the same node twice does nothing.
			if (!children.Contains(aa)) {
				aa.Data.ClearCache();
				aa.SetParent(this);
				children.Add(aa);
			}
		}

		public TreeNode<T> FindOrAddChild(T aa) {
			// SingleOrDefault throws if two children hold equal data. An existing equal child is
			// reused, not duplicated.
			TreeNode<T> ab = children.SingleOrDefault(ac => ac.Data.Equals(aa));
			if (ab == null) {
				ab = new TreeNode<T>(aa);
				AddChild(ab);
			}
			return ab;
		}

		public TreeNode<T> AddAndSelectChild(T aa) {
			TreeNode<T> ab = FindOrAddChild(aa);
			SetSelectedChild(ab);
			return ab;
		}


		/// <summary>
		/// When no choice has been made, the first child counts as selected; the result is null
		/// only when there are no children.
		/// </summary>
		public TreeNode<T> GetSelectedChild() {
			if (selectedChild == null) {
				selectedChild = children.FirstOrDefault();
			}
			return selectedChild;
		}


		public void SetSelectedChild(TreeNode<T> aa) {
			var ab = children.FirstOrDefault(ac => ac == aa);
			if (ab == null) {
				throw new Exception(sc.FI() + aa?.ToString());
			}
			selectedChild = ab;
		}

		public List<TreeNode<T>> GetMainLine() {
			var aa = new List<TreeNode<T>>();

			var ab = this;
			do {
				aa.Add(ab);
				ab = ab.GetSelectedChild();
			} while (ab != null);
			return aa;
		}

		public List<TreeNode<T>> GetPathTo(TreeNode<T> aa) {
			var ab = new List<TreeNode<T>>();
			if (GetRoot() != null) {
				var ac = aa;
				if (ac == null) {
					throw new Exception(sc.Fi());
				}
				ab.Insert(0, ac);
				while (ac.GetParent() != null) {
					ac = ac.GetParent();
					ab.Insert(0, ac);
				}
			}
			return ab;
		}
		public List<TreeNode<T>> GetLineThrough(TreeNode<T> aa) {
			var ab = aa.GetMainLine();
			var ac = aa;
			while (ac.GetParent() != null) {
				ac = ac.GetParent();
				ab.Insert(0, ac);
			}
			return ab;
		}

		public virtual object Clone() {
			TreeNode<T> aa = new TreeNode<T>(Data);
			aa.children = new List<TreeNode<T>>();
			foreach (TreeNode<T> ac in children) {
				TreeNode<T> ad = (TreeNode<T>)ac.Clone();
				aa.AddChild(ad);
				// The copy keeps the same branch selected and has no parent.
				if (ac == GetSelectedChild()) {
					aa.SetSelectedChild(ad);
				}
			}
			return aa;
		}

		/// <summary>
		/// Depth is worked out once from the parent chain and then cached; -1 means not yet
		/// computed.
		/// </summary>
		public int GetDepth() {
			if (depth == -1) {
				if (GetParent() != null) {
					depth = GetParent().GetDepth() + 1;
				} else {
					depth = 0;
				}
			}
			return depth;
		}


		public void PrioritizeSelectedChildren() {
			foreach (var aa in GetDescendants()) {
				MoveSelectedChildFirst(aa);
			}
		}

		/// <summary>
		/// Swaps the selected child with the first one; the others keep their places. Example: [a,
		/// b, c] with c selected becomes [c, b, a].
		/// </summary>
		static void MoveSelectedChildFirst(TreeNode<T> aa) {
			if (aa.children.Count > 0 && aa.children[0] != aa.GetSelectedChild()) {
				int ab = 0;
				TreeNode<T> ac;
				for (int ad = 0; ad < aa.children.Count; ad++) {
					if (aa.children[ad] == aa.GetSelectedChild()) {
						ab = ad;
						break;
					}
				}
				ac = aa.children[0];
				aa.children[0] = aa.GetSelectedChild();
				aa.children[ab] = ac;
			}
		}

		public string FormatTreeLines(int aa, TreeNode<T> ab) {
			int ac = 1;

			StringBuilder ad = new StringBuilder();
			foreach (var af in GetDescendants()) {
				var ag = (ab != null && af == ab) ? '-' : ' ';
				// Indentation uses depth from the root. Example: the marked node at depth 2 starts
				// "--2  ".
				ad.Append(new string(ag, af.GetDepth() * ac) + af.GetDepth().ToString().PadRight(3) + af.Data.ToString() + sc.cS());
			}

			return ad.ToString();
		}

		internal void Detach() {
			// On a root, GetParent is null and this throws. Clearing the choice makes the parent
			// fall back to its first remaining child.
			GetParent().children.Remove(this);
			GetParent().selectedChild = null;
			SetParent(null);
		}

		#region 属性
		public IEnumerable<TreeNode<T>> GetDescendants() {
			IEnumerable<TreeNode<T>> aa = this.GetAllDescendantNodesIncludeItself(ad => ad.GetChildren());
			return aa;
		}
		public void ForEachNode(Action<TreeNode<T>> aa) {
			this.DoEachDescendantTreeNodesIncludeItself(ac => ac.GetChildren(), aa);
		}
		#endregion

		public override string ToString() {
			return Data.ToString();
		}
	}
}
