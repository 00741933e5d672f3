/*
 * Extension helpers placed in the System namespace, so they apply wherever System is imported.
 * They cover a whitespace test, stack transfer, depth-first tree walks with optional context
 * passed down each branch, retry loops with a fixed pause, list chunking, and turning an
 * enumerator into a sequence. The tree walks use explicit stacks instead of recursion, so tree
 * depth does not grow the call stack.
 */
namespace System2
{
    using System;

    public class System2HaveNoting
    {
    }
}
namespace System
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    public static class SystemExtensions
    {
        public static bool IsNullOrWhiteSpace(this string value)
        {
            if (value == null)
            {
                return true;
            }
            // Trims and then tests for empty, so "   " yields true.
            return string.IsNullOrEmpty(value.Trim());
        }

        /// <summary>
        /// Moves every item from b to a, emptying b and reversing the order: b with 3 on top of 2
        /// on top of 1 leaves 1 on top of a.
        /// </summary>
        public static void AppendStackByPop<T>(this Stack<T> a, Stack<T> b)
        {
            while (b.Count > 0)
            {
                a.Push(b.Pop());
            }
        }

        /// <summary>
        /// Lazy pre-order walk. Children are pushed to tempSt in the given order and then reversed
        /// into st, so the first child is popped first: root A with children B and C yields A, then
        /// B and all of B's descendants, then C. A node's children are fetched only when the caller
        /// asks for the next item.
        /// </summary>
        public static IEnumerable<TT> GetAllDescendantNodesIncludeItself<TT>(this TT rootNode, Func<TT, IEnumerable<TT>> funcGetNodeChild)
        {
            TT node = rootNode;
            Stack<TT> st = new Stack<TT>();
            Stack<TT> tempSt = new Stack<TT>();
            st.Push(node);
            while (st.Count > 0)
            {
                node = st.Pop();
                yield return node;
                tempSt.Clear();
                foreach (TT child in funcGetNodeChild(node))
                {
                    tempSt.Push(child);
                }
                AppendStackByPop(st, tempSt);
            }
        }

        public static void DoEachDescendantTreeNodesIncludeItself<TT>(this TT rootNode, Func<TT, IEnumerable<TT>> funcGetNodeChild, Action<TT> actionForeachNode)
        {
            // Adapts the plain action to the context overload, using an object context that is
            // always null.
            DoEachDescendantTreeNodesIncludeItself<TT, object>(rootNode, null, funcGetNodeChild, (node, tag) =>
            {
                actionForeachNode(node);
                return null;
            });
        }

        /// <summary>
        /// Eager pre-order walk, in the same order as the lazy walk. The value a node's function
        /// returns becomes the context for all of its children: if it returns the depth plus one, a
        /// root given 0 passes 1 to its children.
        /// </summary>
        public static void DoEachDescendantTreeNodesIncludeItself<TT, U>(this TT rootNode, U iniContext, Func<TT, IEnumerable<TT>> funcGetNodeChild, Func<TT, U, U> funcForeachNode)
        {
            TT node = rootNode;
            U context = iniContext;
            Stack<Tuple<TT, U>> st = new Stack<Tuple<TT, U>>();
            Stack<Tuple<TT, U>> tempSt = new Stack<Tuple<TT, U>>();
            Tuple<TT, U> item = Tuple.Create(node, context);
            st.Push(item);
            while (st.Count > 0)
            {
                item = st.Pop();
                node = item.Item1;
                context = item.Item2;
                U childContext = funcForeachNode(node, context);
                tempSt.Clear();
                foreach (TT child in funcGetNodeChild(node))
                {
                    item = Tuple.Create(child, childContext);
                    tempSt.Push(item);
                }
                AppendStackByPop(st, tempSt);
            }
        }

        /// <summary>
        /// Runs the action up to maxTimes times and stops after the first success. Each failure
        /// goes to exAction and is followed by a sleep, including the last failure. It never
        /// rethrows, and maxTimes of 0 or less runs nothing.
        /// </summary>
        public static void Retry(Action action, Action<Exception> exAction, int maxTimes, TimeSpan interval)
        {
            for (int i = 0; i < maxTimes; i++)
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    exAction(ex);
                    Thread.Sleep(interval);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Calls func until it returns true. A false result or an exception waits interval before
        /// the next attempt, and the method returns nothing in either case.
        /// </summary>
        public static void Retry(Func<bool> func, Action<Exception> exAction, int maxTimes, TimeSpan interval)
        {
            for (int i = 0; i < maxTimes; i++)
            {
                try
                {
                    if (func())
                    {
                        break;
                    }
                    Thread.Sleep(interval);
                }
                catch (Exception ex)
                {
                    exAction(ex);
                    Thread.Sleep(interval);
                }
            }
        }

        /// <summary>
        /// Groups elements by index divided by chunkSize: 7 items with chunkSize 3 give chunks of
        /// 3, 3 and 1, in order. An empty source gives an empty list, and chunkSize 0 throws
        /// DivideByZeroException.
        /// </summary>
        public static List<List<T>> SplitList<T>(this List<T> source, int chunkSize)
        {
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }

        /// <summary>
        /// Continues from the enumerator's current position and yields each remaining element once;
        /// it does not reset the enumerator.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this IEnumerator<T> enumerator)
        {
            while (enumerator.MoveNext())
            {
                yield return enumerator.Current;
            }
        }
    }
}
