/*
 * Keeps a tree of move data in which each node remembers one selected child, and a cursor that is
 * itself the root node and tracks a current node. Navigation goes through the cursor: MoveToChild
 * and FindOrAddLine reuse or create children with equal data and select them, MoveForward follows
 * the selected chain, and MoveBack climbs to the parent. The chains of selected children are the
 * lines that GetMainLine, GetLineThrough, FindLineEnd and Clone follow. MergeNode and MergeTree
 * fold a second tree into this one by matching children on data equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using sc = BindingNames.ResourceKeys;
using IxreVik.Game.Chess.Record;

namespace App.Flyouts {
	[System.Serializable]
	class TreeCursor<T> : TreeNode<T>, ICloneable where T : ITreeNodeData<T> {
		/// <summary>
		/// The node the cursor stands on; it starts at the root and is changed only by the move
		/// methods below.
		/// </summary>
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


		public TreeCursor(T rootData) : base(rootData) {
			// The cursor is the root, so this only sets current; there is no parent whose
			// selection could change.
			MoveTo(this);
		}

		public int GetCurrentDepth() {
			return CurrentNode().GetDepth();
		}


		public TreeNode<T> CurrentNode() {
			return current;
		}

		/// <summary>
		/// Unlike MoveForward and MoveBack, this also makes the node the selected child of its
		/// parent, but only one level up; SelectPathToCurrent does it for every ancestor. A null
		/// node throws.
		/// </summary>
		public void MoveTo(TreeNode<T> node) {
			if (node == null) {
				throw new Exception(sc.FG());
			}
			current = node;

			if (current.GetParent() != null) {
				current.GetParent().SetSelectedChild(current);
			}
		}
		public void SelectPathToCurrent() {
			for (var node = current; node.GetParent() != null; node = node.GetParent()) {
				node.GetParent().SetSelectedChild(node);
			}
		}

		/// <summary>
		/// Each item steps one level down from the node reached so far, reusing a child with equal
		/// data or adding one, and selects it; an empty list leaves the cursor in place.
		/// </summary>
		public void FindOrAddLine(List<T> items) {
			foreach (var item in items) {
				MoveToChild(item);
			}
		}

		public TreeNode<T> MoveToChild(T data) {
			TreeNode<T> child = CurrentNode().AddAndSelectChild(data);
			current = child;
			return child;
		}

		public void MoveToLineEnd() {
			// Stops at a leaf, where GetSelectedChild returns null.
			while (CurrentNode().GetSelectedChild() != null) {
				MoveForward();
			}
		}

		public void MoveForward() {
			// At a leaf this does nothing, and no selection changes.
			if (CurrentNode().GetSelectedChild() != null) {
				current = CurrentNode().GetSelectedChild();
			}
		}

		public void MoveToRoot() {
			MoveTo(GetRootNode());
		}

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
			// The copy starts with the same root data object; Id, IsMarked and the win side keep
			// their defaults in the copy.
			TreeCursor<T> copy = new TreeCursor<T>(Data);
			copy.MergeNode(GetRootNode());
			// MergeNode copies the children but not which one is selected at the root.
			TreeNode<T> selected = GetRootNode().GetSelectedChild();
			if (selected != null) {
				copy.GetRootNode().SetSelectedChild(copy.GetRootNode().GetChildren().First(c => c.Data.Equals(selected.Data)));
			}
			copy.MoveTo(copy.GetRootNode());

			// Walks the selected line of the copy as many steps as the original's current depth,
			// so the copy lands on the original position only if that node lies on the selected
			// line, as after SelectPathToCurrent.
			for (int step = 0; step < GetCurrentDepth(); step++) {
				copy.MoveForward();
			}

			return copy;
		}

		public void MergeTree(TreeCursor<T> other) {
			GetRootNode().MergeNode(other.GetRootNode());
		}

		/// <summary>
		/// Selects the line that reaches the deepest node in the whole tree, then puts the cursor
		/// back where it was.
		/// </summary>
		public void SelectDeepestLine() {
			TreeNode<T> cursorNode = CurrentNode();
			int maxDepth = 0;
			TreeNode<T> deepest = GetRootNode();
			foreach (var node in GetDescendants()) {
				// A strict comparison means that among equally deep nodes the first one met wins.
				if (node.GetDepth() > maxDepth) {
					maxDepth = node.GetDepth();
					deepest = node;
				}
			}
			MoveTo(deepest);
			SelectPathToCurrent();
			// MoveTo re-selects the saved node at its parent, so if it lies off the deepest line,
			// that single level switches back to it.
			MoveTo(cursorNode);
		}

		public string FormatTree() {
			// The current node is passed as the marked node, so its line is indented with dashes.
			return sc.Fg() + GetRootNode().FormatTreeLines(2, CurrentNode()) + sc.FH();
		}

		#region 属性
		public IxreVik.Game.Chess.Record.WinSide GetWinSide() {
			return winSide;
		}
		public void SetWinSide(IxreVik.Game.Chess.Record.WinSide result) {
			winSide = result;
		}
		#endregion
	}
	[System.Serializable]
	class TreeNode<T> : ICloneable where T : ITreeNodeData<T> {
		/// <summary>
		/// -1 means not yet computed; GetDepth caches the value on first call and no method here
		/// resets it, so read it only once the node is attached.
		/// </summary>
		int depth = -1;
		T data;
		List<TreeNode<T>> children = new List<TreeNode<T>>();
		TreeNode<T> parent;
		/// <summary>
		/// Null until chosen; GetSelectedChild falls back to the first child and stores that
		/// choice.
		/// </summary>
		TreeNode<T> selectedChild;

		public T Data { get => data; set => data = value; }

		#region 属性
		public TreeNode<T> GetParent() {
			return parent;
		}

		void SetParent(TreeNode<T> newParent) {
			parent = newParent;
		}

		public System.Collections.ObjectModel.ReadOnlyCollection<TreeNode<T>> GetChildren() {
			return children.AsReadOnly();
		}

		public System.Collections.ObjectModel.ReadOnlyCollection<T> GetChildData() {
			return children.Select(child => child.Data).ToList().AsReadOnly();
		}

		public TreeNode<T> GetRoot() {
			TreeNode<T> node = this;
			for (; node.GetParent() != null; node = node.GetParent()) {
			}
			return node;
		}

		public TreeNode<T> GetLineEnd() {
			return FindLineEnd();
		}

		public TreeNode<T> FindLineEnd() {
			TreeNode<T> node = this;
			for (; node.GetSelectedChild() != null; node = node.GetSelectedChild()) {
			}
			return node;
		}

		public TreeCursor<T> GetRootCursor() {
			// Throws InvalidCastException when the root is a plain TreeNode, such as a detached or
			// cloned subtree.
			return (TreeCursor<T>)GetRoot();
		}
		#endregion

		public TreeNode(T data) {
			Data = data;
			Data.SetOwner(this);
		}

		public void MergeNode(TreeNode<T> other) {
			// Both nodes must hold equal data; the roots passed by MergeTree must match too.
			if (!Data.Equals(other.Data)) {
				throw new Exception(sc.Fh());
			}

			Data.Merge(other.Data);

			foreach (var otherChild in other.GetChildren()) {
				var ownChild = children.FirstOrDefault(child => child.Data.Equals(otherChild.Data));
				if (ownChild != null) {
					ownChild.MergeNode(otherChild);
				} else {
					// Clone copies the node structure but reuses the same data objects, calling
					// SetOwner on each with the new node.
					TreeNode<T> copy = otherChild.Clone() as TreeNode<T>;
					AddChild(copy);
				}
			}
		}

		public void AddChild(TreeNode<T> child) {
			// Only the same instance counts as a duplicate here; equal data under a different node
			// is not checked.
			if (!children.Contains(child)) {
				child.Data.ClearCache();
				child.SetParent(this);
				children.Add(child);
			}
		}

		public TreeNode<T> FindOrAddChild(T data) {
			// SingleOrDefault throws if two children hold equal data, so children must stay unique
			// by data.
			TreeNode<T> child = children.SingleOrDefault(c => c.Data.Equals(data));
			if (child == null) {
				child = new TreeNode<T>(data);
				AddChild(child);
			}
			return child;
		}

		public TreeNode<T> AddAndSelectChild(T data) {
			TreeNode<T> child = FindOrAddChild(data);
			SetSelectedChild(child);
			return child;
		}


		public TreeNode<T> GetSelectedChild() {
			if (selectedChild == null) {
				// Example: a node whose children are [a, b] and that never had a selection returns
				// a and keeps it as selected.
				selectedChild = children.FirstOrDefault();
			}
			return selectedChild;
		}


		public void SetSelectedChild(TreeNode<T> child) {
			// Matches by reference, so a node with equal data from another tree throws, as does
			// null.
			var found = children.FirstOrDefault(c => c == child);
			if (found == null) {
				throw new Exception(sc.FI() + child?.ToString());
			}
			selectedChild = found;
		}

		public List<TreeNode<T>> GetMainLine() {
			var line = new List<TreeNode<T>>();

			var node = this;
			// The loop adds the start node first, so a leaf gives a one-element list.
			do {
				line.Add(node);
				node = node.GetSelectedChild();
			} while (node != null);
			return line;
		}

		public List<TreeNode<T>> GetPathTo(TreeNode<T> target) {
			var path = new List<TreeNode<T>>();
			if (GetRoot() != null) {
				var node = target;
				if (node == null) {
					throw new Exception(sc.Fi());
				}
				// Inserting at the front yields root-first order; the root reached is the target's
				// own, not necessarily this node's.
				path.Insert(0, node);
				while (node.GetParent() != null) {
					node = node.GetParent();
					path.Insert(0, node);
				}
			}
			return path;
		}
		public List<TreeNode<T>> GetLineThrough(TreeNode<T> node) {
			// Example: root A, B as the node, then selected chain C and D gives [A, B, C, D].
			var line = node.GetMainLine();
			var ancestor = node;
			while (ancestor.GetParent() != null) {
				ancestor = ancestor.GetParent();
				line.Insert(0, ancestor);
			}
			return line;
		}

		public virtual object Clone() {
			TreeNode<T> copy = new TreeNode<T>(Data);
			copy.children = new List<TreeNode<T>>();
			foreach (TreeNode<T> child in children) {
				TreeNode<T> childCopy = (TreeNode<T>)child.Clone();
				copy.AddChild(childCopy);
				// Keeps the selection on the copy at the same child position.
				if (child == GetSelectedChild()) {
					copy.SetSelectedChild(childCopy);
				}
			}
			return copy;
		}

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
			foreach (var node in GetDescendants()) {
				MoveSelectedChildFirst(node);
			}
		}

		static void MoveSelectedChildFirst(TreeNode<T> node) {
			// Swaps rather than shifts: children [a, b, c] with c selected become [c, b, a].
			if (node.children.Count > 0 && node.children[0] != node.GetSelectedChild()) {
				int selectedIndex = 0;
				TreeNode<T> first;
				for (int i = 0; i < node.children.Count; i++) {
					if (node.children[i] == node.GetSelectedChild()) {
						selectedIndex = i;
						break;
					}
				}
				first = node.children[0];
				node.children[0] = node.GetSelectedChild();
				node.children[selectedIndex] = first;
			}
		}

		public string FormatTreeLines(int aa, TreeNode<T> marked) {
			int indentWidth = 1;

			StringBuilder sb = new StringBuilder();
			foreach (var node in GetDescendants()) {
				var indentChar = (marked != null && node == marked) ? '-' : ' ';
				// Example: an unmarked node at depth 2 with data X gives two spaces, "2" padded to
				// three characters, then X and the separator.
				sb.Append(new string(indentChar, node.GetDepth() * indentWidth) + node.GetDepth().ToString().PadRight(3) + node.Data.ToString() + sc.cS());
			}

			return sb.ToString();
		}

		internal void Detach() {
			GetParent().children.Remove(this);
			// Clearing the selection makes the parent fall back to its first remaining child;
			// calling this on a root throws because it has no parent.
			GetParent().selectedChild = null;
			SetParent(null);
		}

		#region 属性
		public IEnumerable<TreeNode<T>> GetDescendants() {
			return this.GetAllDescendantNodesIncludeItself(node => node.GetChildren());
		}
		public void ForEachNode(Action<TreeNode<T>> action) {
			this.DoEachDescendantTreeNodesIncludeItself(node => node.GetChildren(), action);
		}
		#endregion

		public override string ToString() {
			return Data.ToString();
		}
	}
}
