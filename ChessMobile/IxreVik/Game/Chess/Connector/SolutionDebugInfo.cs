/*
 * Holds one public integer field in a serializable class, with no behavior of its own.
 */
using System;
using IxreVik.Common.Windows;
using IxreVik.MyLog4net;
using IxreVik.Game.Chess.RealMouseSimulator;
using Microsoft.ML.OnnxRuntime;
using Microsoft.ML.OnnxRuntime.Tensors;

namespace IxreVik.Game.Chess.Connector
{
    [Serializable]
    public class SolutionDebugInfo
    {
        public int CurrentSolutionIndex;
    }
}
