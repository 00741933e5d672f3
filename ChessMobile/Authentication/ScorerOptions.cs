/*
 * Holds one fixed configuration for a detector that takes 1280×1280 three-channel input and
 * predicts at four strides. The per-stride arrays run in step: Strides, GridSizes and Anchors each
 * have four entries, and the anchor sizes grow as GridSizes shrink. The class names come from
 * BindingNames.ResourceKeys calls that run when an instance is built, and ClassEntries numbers
 * them 1 to 80.
 */
using System.Collections.Generic;
using App.Security;

namespace Authentication
{
    /// <summary>
    /// Every property is a settable override with a per-instance initializer, so each new
    /// ScorerOptions gets its own arrays and list, and changing one instance's Anchors or
    /// ClassEntries leaves other instances untouched.
    /// </summary>
    class ScorerOptions : ModelSettingsBase
    {
        /// <summary>
        /// The input is square, and dividing its 1280 side by each stride gives GridSizes: 1280/8 =
        /// 160, 1280/16 = 80, 1280/32 = 40, 1280/64 = 20. Changing the size or the strides without
        /// updating GridSizes breaks that match.
        /// </summary>
        public override int InputWidth { get; set; } = 1280;
        public override int InputHeight { get; set; } = 1280;
        public override int ChannelCount { get; set; } = 3;
        /// <summary>
        /// 85 equals the 80 ClassEntries plus five, matching the YOLOv5 row layout of four box
        /// values, one objectness score and one score per class.
        /// </summary>
        public override int ElementsPerPrediction { get; set; } = 85;
        public override int[] Strides { get; set; } = new int[] { 8, 16, 32, 64 };
        /// <summary>
        /// Three anchor pairs per stride, in the same order as Strides: the first group, with the
        /// smallest pairs, goes with stride 8 and the 160-cell grid, and the last, with the
        /// largest, goes with stride 64 and the 20-cell grid.
        /// </summary>
        public override int[][][] Anchors { get; set; } = new int[][][] {
            new int[][] { new int[] { 19, 27 }, new int[] { 44, 40 }, new int[] { 38, 94 } },
                new int[][] { new int[] { 96, 68 }, new int[] { 86, 152 }, new int[] { 180, 137 } },
                new int[][] { new int[] { 140, 301 }, new int[] { 303, 264 }, new int[] { 238, 542 } },
                new int[][] { new int[] { 436, 615 }, new int[] { 739, 380 }, new int[] { 925, 792 } }
        };
        public override int[] GridSizes { get; set; } = new int[] { 160, 80, 40, 20 };

        public override float ScoreThreshold { get; set; } = 0.2f;
        public override float ClassThreshold { get; set; } = 0.25f;
        public override float OverlapThreshold { get; set; } = 0.45f;
        /// <summary>
        /// Labels holds a single name while ClassEntries holds 80, so the two lists are not
        /// parallel; each string is fetched from BindingNames.ResourceKeys when the instance is
        /// built.
        /// </summary>
        public override string[] Labels { get; set; } = new string[]{ BindingNames.ResourceKeys.ahB() };

        /// <summary>
        /// Numbers run from 1 to 80 without gaps, so an entry's Number is its list index plus one:
        /// ClassEntries[0] has Number 1 and ClassEntries[79] has Number 80. Each Cls comes from its
        /// own ResourceKeys method.
        /// </summary>
        public override List<LabelEntry> ClassEntries { get; set; } = new List<LabelEntry>{
            new LabelEntry(){ Number=1, Cls=BindingNames.ResourceKeys.ahb() },
    new LabelEntry(){ Number=2, Cls=BindingNames.ResourceKeys.ahC() },
    new LabelEntry(){ Number=3, Cls=BindingNames.ResourceKeys.ahc() },
    new LabelEntry(){ Number=4, Cls=BindingNames.ResourceKeys.ahD() },
    new LabelEntry(){ Number=5, Cls=BindingNames.ResourceKeys.ahd() },
    new LabelEntry(){ Number=6, Cls=BindingNames.ResourceKeys.ahE() },
    new LabelEntry(){ Number=7, Cls=BindingNames.ResourceKeys.ahe() },
    new LabelEntry(){ Number=8, Cls=BindingNames.ResourceKeys.ahF() },
    new LabelEntry(){ Number=9, Cls=BindingNames.ResourceKeys.ahf() },
    new LabelEntry(){ Number=10, Cls=BindingNames.ResourceKeys.ahG() },
    new LabelEntry(){ Number=11, Cls=BindingNames.ResourceKeys.ahg() },
    new LabelEntry(){ Number=12, Cls=BindingNames.ResourceKeys.ahH() },
    new LabelEntry(){ Number=13, Cls=BindingNames.ResourceKeys.ahh() },
    new LabelEntry(){ Number=14, Cls=BindingNames.ResourceKeys.ahI() },
    new LabelEntry(){ Number=15, Cls=BindingNames.ResourceKeys.ahi() },
    new LabelEntry(){ Number=16, Cls=BindingNames.ResourceKeys.ahJ() },
    new LabelEntry(){ Number=17, Cls=BindingNames.ResourceKeys.ahj() },
    new LabelEntry(){ Number=18, Cls=BindingNames.ResourceKeys.ahK() },
    new LabelEntry(){ Number=19, Cls=BindingNames.ResourceKeys.ahk() },
    new LabelEntry(){ Number=20, Cls=BindingNames.ResourceKeys.ahL() },
    new LabelEntry(){ Number=21, Cls=BindingNames.ResourceKeys.ahl() },
    new LabelEntry(){ Number=22, Cls=BindingNames.ResourceKeys.ahM() },
    new LabelEntry(){ Number=23, Cls=BindingNames.ResourceKeys.ahm() },
    new LabelEntry(){ Number=24, Cls=BindingNames.ResourceKeys.ahN() },
    new LabelEntry(){ Number=25, Cls=BindingNames.ResourceKeys.ahn() },
    new LabelEntry(){ Number=26, Cls=BindingNames.ResourceKeys.ahO() },
    new LabelEntry(){ Number=27, Cls=BindingNames.ResourceKeys.aho() },
    new LabelEntry(){ Number=28, Cls=BindingNames.ResourceKeys.ahP() },
    new LabelEntry(){ Number=29, Cls=BindingNames.ResourceKeys.ahp() },
    new LabelEntry(){ Number=30, Cls=BindingNames.ResourceKeys.ahQ() },
    new LabelEntry(){ Number=31, Cls=BindingNames.ResourceKeys.ahq() },
    new LabelEntry(){ Number=32, Cls=BindingNames.ResourceKeys.ahR() },
    new LabelEntry(){ Number=33, Cls=BindingNames.ResourceKeys.ahr() },
    new LabelEntry(){ Number=34, Cls=BindingNames.ResourceKeys.ahS() },
    new LabelEntry(){ Number=35, Cls=BindingNames.ResourceKeys.ahs() },
    new LabelEntry(){ Number=36, Cls=BindingNames.ResourceKeys.ahT() },
    new LabelEntry(){ Number=37, Cls=BindingNames.ResourceKeys.aht() },
    new LabelEntry(){ Number=38, Cls=BindingNames.ResourceKeys.ahU() },
    new LabelEntry(){ Number=39, Cls=BindingNames.ResourceKeys.ahu() },
    new LabelEntry(){ Number=40, Cls=BindingNames.ResourceKeys.ahV() },
    new LabelEntry(){ Number=41, Cls=BindingNames.ResourceKeys.ahv() },
    new LabelEntry(){ Number=42, Cls=BindingNames.ResourceKeys.ahW() },
    new LabelEntry(){ Number=43, Cls=BindingNames.ResourceKeys.ahw() },
    new LabelEntry(){ Number=44, Cls=BindingNames.ResourceKeys.ahX() },
    new LabelEntry(){ Number=45, Cls=BindingNames.ResourceKeys.ahx() },
    new LabelEntry(){ Number=46, Cls=BindingNames.ResourceKeys.ahY() },
    new LabelEntry(){ Number=47, Cls=BindingNames.ResourceKeys.ahy() },
    new LabelEntry(){ Number=48, Cls=BindingNames.ResourceKeys.ahZ() },
    new LabelEntry(){ Number=49, Cls=BindingNames.ResourceKeys.ahz() },
    new LabelEntry(){ Number=50, Cls=BindingNames.ResourceKeys.aIA() },
    new LabelEntry(){ Number=51, Cls=BindingNames.ResourceKeys.aIa() },
    new LabelEntry(){ Number=52, Cls=BindingNames.ResourceKeys.aIB() },
    new LabelEntry(){ Number=53, Cls=BindingNames.ResourceKeys.aIb() },
    new LabelEntry(){ Number=54, Cls=BindingNames.ResourceKeys.aIC() },
    new LabelEntry(){ Number=55, Cls=BindingNames.ResourceKeys.aIc() },
    new LabelEntry(){ Number=56, Cls=BindingNames.ResourceKeys.aID() },
    new LabelEntry(){ Number=57, Cls=BindingNames.ResourceKeys.aId() },
    new LabelEntry(){ Number=58, Cls=BindingNames.ResourceKeys.aIE() },
    new LabelEntry(){ Number=59, Cls=BindingNames.ResourceKeys.aIe() },
    new LabelEntry(){ Number=60, Cls=BindingNames.ResourceKeys.aIF() },
    new LabelEntry(){ Number=61, Cls=BindingNames.ResourceKeys.aIf() },
    new LabelEntry(){ Number=62, Cls=BindingNames.ResourceKeys.aIG() },
    new LabelEntry(){ Number=63, Cls=BindingNames.ResourceKeys.aIg() },
    new LabelEntry(){ Number=64, Cls=BindingNames.ResourceKeys.aIH() },
    new LabelEntry(){ Number=65, Cls=BindingNames.ResourceKeys.aIh() },
    new LabelEntry(){ Number=66, Cls=BindingNames.ResourceKeys.aII() },
    new LabelEntry(){ Number=67, Cls=BindingNames.ResourceKeys.aIi() },
    new LabelEntry(){ Number=68, Cls=BindingNames.ResourceKeys.aIJ() },
    new LabelEntry(){ Number=69, Cls=BindingNames.ResourceKeys.aIj() },
    new LabelEntry(){ Number=70, Cls=BindingNames.ResourceKeys.aIK() },
    new LabelEntry(){ Number=71, Cls=BindingNames.ResourceKeys.aIk() },
    new LabelEntry(){ Number=72, Cls=BindingNames.ResourceKeys.aIL() },
    new LabelEntry(){ Number=73, Cls=BindingNames.ResourceKeys.aIl() },
    new LabelEntry(){ Number=74, Cls=BindingNames.ResourceKeys.aIM() },
    new LabelEntry(){ Number=75, Cls=BindingNames.ResourceKeys.aIm() },
    new LabelEntry(){ Number=76, Cls=BindingNames.ResourceKeys.aIN() },
    new LabelEntry(){ Number=77, Cls=BindingNames.ResourceKeys.aIn() },
    new LabelEntry(){ Number=78, Cls=BindingNames.ResourceKeys.aIO() },
    new LabelEntry(){ Number=79, Cls=BindingNames.ResourceKeys.aIo() },
    new LabelEntry(){ Number=80, Cls=BindingNames.ResourceKeys.aIP() }
};

        /// <summary>
        /// Starts true, so a freshly built ScorerOptions reports itself initialized without any
        /// further call.
        /// </summary>
        public override bool IsInitialized { get; set; } = true;
    }
}
