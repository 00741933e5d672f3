/*
 * Declares the state of a Xaml page: an engine object, an external process and worker thread, a
 * string-keyed cache of move results, think timing, game-state flags and an observable tree of
 * move nodes, plus static fields shared by every instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;
using IxreVik.Game.Chess.Entity;
using App.Flyouts;
using Windows.UI.Xaml.Controls;

namespace IxreVik.Game.Chess
{
    // Д：主窗体
    internal partial class FrMain : Page
    {
        #region Поля

        private Engine engine;

        /// <summary>
        /// Static, so every FrMain object shares this one reference, and the value stored last
        /// replaces any earlier one.
        /// </summary>
        public static FrMain Instance;

        public IntPtr nativeHandle;

        private Thread workerThread;

        public string statusText;
        public string fenText;

        private IxreVik.Common.Cache<string, MoveResult> moveCache;

        private Process engineProcess;

        private int thinkSeconds;

        internal MoveNode.ThinkInfo lastThinkInfo;
        internal MoveNode.ThinkInfo bestThinkInfo;

        private DateTime thinkStartTime;

        internal bool isThinking;

        private DateTime lastMoveTime;

        private BookItem currentBookItem;

        private bool isBookEnabled;
        private bool isEngineReady;

        private string[] moveHistory;

        private bool isGameOver;
        private bool isAnalysing;

        /// <summary>
        /// ObservableCollection raises change notifications, so Xaml bindings see nodes being added
        /// or removed.
        /// </summary>
        private ObservableCollection<TreeNode<MoveNode>> moveNodes;

        private Guid gameId;

        private bool isDirty;
        public bool isBoardFlipped;
        private bool isInitialized;

        public static string[] EngineArguments;

        private FrMain.IPageBindings pageBindings;

        #endregion
    }
}
