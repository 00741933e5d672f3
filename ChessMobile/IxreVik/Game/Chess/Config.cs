using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace IxreVik.Game.Chess
{
    /// <summary>
    /// The app's settings, read from and written to an XML file by Pages.ConfigStore.
    /// </summary>
    public partial class Config
    {
        public const string ConfigFilePath = "Config.xml";
        public const string ConfigFileBakPath = "Config.bak.xml";

        /// <summary>
        /// Every list starts empty and the simulate setting exists, so a fresh Config can be used
        /// before any file is read. XmlSerializer also needs this parameterless constructor.
        /// </summary>
        public Config()
        {
            NoRestartEngineNames = new List<string>();
            EngineSettings = new List<EngineSetting>();
            Engines = new List<EngineConfigItem>();
            Openbooks = new List<OpenbookConfigItem>();
            CurrentSimulateGameSetting = new SimulateGameSetting();
        }

        /// <summary>Saves these settings; set by the loader.</summary>
        [XmlIgnore]
        public Func<Config, Task> SaveToFileAction;

        public List<string> NoRestartEngineNames { get; set; }
        public List<EngineConfigItem> Engines { get; set; }
        public List<EngineSetting> EngineSettings { get; set; }
        public EngineStateAfterNewGame EngineStateAfterNewGame { get; set; }
        public double EngineDelaySeconds { get; set; }
        public double MinEngineDelaySeconds { get; set; }
        public double MaxEngineDelaySeconds { get; set; }
        /// <summary>
        /// These initializers are the values kept when the file has no element for the property.
        /// </summary>
        public double EngineInitMaxWaitSeconds { get; set; } = 5;
        public DifficultyType DifficultyType { get; set; }
        public bool Depth_Enabled { get; set; }
        public int Depth { get; set; } = 8;
        public bool ExactStepTime_Enabled { get; set; }
        public double ExactStepTime { get; set; }
        public double StepTime { get; set; }
        public bool BackgroudThink { get; set; }
        public bool BackgroudThinkOnlyWhenBookNoMoves { get; set; }
        public bool IsAnalysisMode { get; set; }
        public bool IsAutoSendInAnalysisMode { get; set; }
        public bool IsJudge { get; set; }
        public bool RestoreLastSituationAfterStartup { get; set; }

        /// <summary>Minutes each side has for the game.</summary>
        public double TotalGameTime { get; set; } = 10;
        /// <summary>Seconds added for each move.</summary>
        public double AddTimePerStep { get; set; }

        public bool InSimulateGame { get; set; }
        public SimulateGameSetting CurrentSimulateGameSetting { get; set; }
        public bool SimulateGameLowAbsScoreEnabled { get; set; }
        public double SimulateGameLowAbsScore { get; set; }
        public int SimulateGameLowAbsScoreMaxRound { get; set; }
        public bool SimulateGameHighAbsScoreEnabled { get; set; }
        public double SimulateGameHighAbsScore { get; set; }
        public int SimulateGameHighAbsScoreMaxRound { get; set; }

        public bool UseOBK { get; set; }
        public List<OpenbookConfigItem> Openbooks { get; set; }
        public OpenbookConfigItem CloudBook { get; set; }
        public OBKSelectType OBKSelectType { get; set; }
        public int LeaveOBKStep { get; set; } = 30;
        public double RandomOpenBooDelaySeconds { get; set; }
        public bool UseCloudEndMove { get; set; }
        public bool UseCloudBookFirstly { get; set; }
        public bool UseCloudEngineBook { get; set; }
        public BookInsertItem BookInsertItem { get; set; }
        public BookItem BookSingleInsertItem { get; set; }

        public string RecordAutoSaveFileType { get; set; }

        /// <summary>
        /// A null guid matches only an engine whose Guid is also null. When nothing matches, the
        /// result is the default, not an exception.
        /// </summary>
        public EngineConfigItem EngineConfigItemByGuid(Guid? guid)
        {
            return Engines.FirstOrDefault(e => e.Guid == guid);
        }

        /// <summary>All cores but one, at least one.</summary>
        public static int GuessThreadCount()
        {
            // For example, 8 processors give 7 threads, and 1 processor gives 1 rather than 0.
            return Math.Max(1, Environment.ProcessorCount - 1);
        }

        /// <summary>
        /// Only an XmlException counts as invalid text. Any other exception still reaches the
        /// caller.
        /// </summary>
        public static bool IsValidXmlText(string text)
        {
            try
            {
                new XmlDocument().LoadXml(text);
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
