using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace IxreVik.Game.Chess
{
    /// <summary>The protocol dialect an engine program speaks.</summary>
    public enum EngineType
    {
        UCI,
        UCI_PF,
        Cloud
    }

    public enum DifficultyType
    {
        UnDefined,
        ExactStepTime,
        ExactStepTimeAndDepth
    }

    /// <summary>Which sides the engines play after a new game.</summary>
    public enum EngineStateAfterNewGame
    {
        CheckedBlack,
        UncheckedAll
    }

    public enum OpenbookSideType
    {
        Both,
        Red,
        Black
    }

    public enum OBKSelectType
    {
        HighestScore,
        RandomScoreAsPower,
        Random
    }

    /// <summary>An engine program the app knows: where it is and how it is started.</summary>
    public class EngineConfigItem
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public string FilePath { get; set; }
        public string Arguments { get; set; }
        public EngineType EngineType { get; set; }
    }

    /// <summary>One engine in use: which engine program, its options, and its running wrapper.</summary>
    public class EngineSetting : INotifyPropertyChanged
    {
        public Guid Guid { get; set; }
        public Guid EngineGuid { get; set; }
        public bool IsChecked { get; set; }
        public int HashSize { get; set; }
        public int ThreadNumber { get; set; }

        /// <summary>The engine and book chosen on the cloud engine's server.</summary>
        public CloudEngineConfig CloudEngineConfig { get; set; } = new CloudEngineConfig();

        /// <summary>The running engine's wrapper; made when the engine starts.</summary>
        [XmlIgnore]
        public object EngineWrapper { get; set; }

        /// <summary>The list that shows this engine's thinking.</summary>
        [XmlIgnore]
        public object ListBoxEngineThinkingInfo { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>An opening book file and the side it is used for.</summary>
    public class OpenbookConfigItem
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public string FilePath { get; set; }
        public bool Enabled { get; set; }
        public OpenbookSideType OpenbookSideType { get; set; }
    }

    /// <summary>The clock of a game between two engines.</summary>
    public class SimulateGameSetting
    {
        /// <summary>Minutes each side has for the game.</summary>
        public double TotalGameTime { get; set; } = 10;
        /// <summary>Seconds added for each move.</summary>
        public double AddTimePerStep { get; set; }
    }

    /// <summary>How a played line is written into a book.</summary>
    public class BookInsertItem
    {
        public bool ForceReplace { get; set; }
        public bool ForceValid { get; set; }
        public long vwin { get; set; }
        public long vdraw { get; set; }
        public long vlost { get; set; }
        public long vscore { get; set; }
        public string comment { get; set; }
    }
}
