namespace IxreVik.Game.Chess
{
    /// <summary>
    /// One move of an opening book for a position, with its statistics.
    /// </summary>
    public class BookItem
    {
        public string moveStr { get; set; }
        public string cnMoveStr { get; set; }
        public string obkPath { get; set; }
        public string type { get; set; }
        public int vmove { get; set; }
        public bool isMirror { get; set; }
        public long vscore { get; set; }
        public long vwin { get; set; }
        public long vdraw { get; set; }
        public long vlost { get; set; }
    }
}
