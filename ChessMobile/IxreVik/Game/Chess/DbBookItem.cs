namespace IxreVik.Game.Chess
{
    /// <summary>
    /// A book move as a row of an .obk book: its row id, the key of the position before the move,
    /// whether it may be played, the depth it was written at, and its memo.
    /// </summary>
    public class DbBookItem : BookItem
    {
        public long id { get; set; }
        public long vkey { get; set; }
        public bool vvalid { get; set; }
        public int vindex { get; set; }
        public byte[] vmemo { get; set; }
    }
}
