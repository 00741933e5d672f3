/*
 * Plain data holders: MatchItem keeps one candidate's name, scores, rank and offset, and
 * MatchTotalScore pairs a name with an integer total.
 */
namespace IxreVik.Game.Chess.Connector
{
    public class MatchItem
    {
        public string Chess;
        public int indexOfSubSlution;
        public float TmSimilarity;
        public double DssimSimilarity;
        public float Similarity;

        public int Rank;
        public System.Drawing.PointF LocationDiff;
    }
    public class MatchTotalScore
    {
        public string Chess;
        public int TotalScore;
    }
}
