namespace IxreVik.Game.Chess.Record
{
    /// <summary>
    /// The file format a game record is saved in.
    /// </summary>
    public enum RecordType
    {
        Pengfei,
        PGN_Chinese,
        PGN_ICCS,
        PGN_WXF,
        XQF
    }
}
