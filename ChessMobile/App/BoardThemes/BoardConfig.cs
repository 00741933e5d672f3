using System.Xml.Serialization;

namespace App.BoardThemes
{
    /// <summary>
    /// A board theme as its XML file gives it: the background picture and the colours of lines,
    /// pieces, hint arrows and marks.
    /// </summary>
    public class BoardConfig
    {
        /// <summary>The theme's folder; set when the theme is loaded.</summary>
        [XmlIgnore]
        public string BasePath { get; set; }

        public string BoardBackgroundPath { get; set; }
        public string BoardLineColorString { get; set; }
        public string RedChessmanFontColorString { get; set; }
        public string BlackChessmanFontColorString { get; set; }
        public string FirtTipArrowColorString { get; set; }
        public string SecondTipArrowColorString { get; set; }
        public string ChessmanTagColorString { get; set; }
        public string DarkChessOpacityMaskColorString { get; set; }
        public bool? NeedDrawBoardLine { get; set; }
        public bool? NeedDrawChessmanForeground { get; set; }
    }
}
