/*
 * Reads and writes named values under two registry key paths, one for the user and one for the
 * machine, through the static Get/Set helpers. When the interface is loaded it seeds two machine
 * settings if the first one is absent. ScheduleExit later launches another process through
 * OpenInShell and then terminates the app from a background thread. ComputeScores does not use the
 * registry: it ranks match items by similarity and totals a score for each Chess key.
 */
using IxreVik.Game.Chess;
using IxreVik.Game.Chess.Connector;
using IxreVik.Game.Chess_4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace App.Controls
{
    class ChessHelper : IASpecialInterface
    {
        /// <summary>
        /// Both key paths are looked up on every access. Registry.SetValue needs a full path that
        /// starts with a registry root, and it creates the key if it is missing.
        /// </summary>
        static string UserKeyPath { get => BindingNames.ResourceKeys.aIu(); }

        static string MachineKeyPath { get => BindingNames.ResourceKeys.aIV(); }

        public static void SetUserValue(string fieldName, object value)
        {
            Registry.SetValue(UserKeyPath, fieldName, value);
        }

        /// <summary>
        /// Registry.GetValue returns null when the key itself does not exist, and returns
        /// defaultValue when only the named value is missing, so callers have to test for both.
        /// </summary>
        public static object GetUserValue(string fieldName, object defaultValue)
        {
            return Registry.GetValue(UserKeyPath, fieldName, defaultValue);
        }

        public static void SetMachineValue(string fieldName, object value)
        {
            Registry.SetValue(MachineKeyPath, fieldName, value);
        }

        public static object GetMachineValue(string fieldName, object defaultValue)
        {
            return Registry.GetValue(MachineKeyPath, fieldName, defaultValue);
        }


        public static string DefaultState = BindingNames.ResourceKeys.aIw();
        static string InstallTimeKey = BindingNames.ResourceKeys.Es();

        /// <summary>
        /// The delay is drawn in milliseconds from second*1000 up to, but not including,
        /// secondTo*1000, so ScheduleExit(5, 10, p) waits between 5000 and 9999 ms. The thread is a
        /// foreground thread, so the process stays alive until it fires.
        /// </summary>
        public void ScheduleExit(int second, int secondTo, string processPath)
        {
            new Thread(() =>
            {
                try
                {
                    System.Threading.Thread.Sleep(random.Next(second * 1000, secondTo * 1000));
                    OpenInShell(processPath);
                    Environment.Exit(0);
                }
                catch(Exception ex)
                {
                    OpenInShell(processPath);
                    Environment.Exit(0);
                }
            }).Start();
        }

        public static void OpenInShell(string processPath)
        {
            try
            {
                ProcessStartInfo p = new ProcessStartInfo(BindingNames.ResourceKeys.aIv(), processPath);
                p.UseShellExecute = false;
                Process.Start(p);
            }
            catch
            {
                try
                {
                    var curProcessPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), BindingNames.ResourceKeys.Eq());
                    ProcessStartInfo p = new ProcessStartInfo(curProcessPath, processPath);
                    p.UseShellExecute = false;
                    Process.Start(p);
                }
                catch
                {
                    ProcessStartInfo p = new ProcessStartInfo(processPath);
                    p.UseShellExecute = true;
                    Process.Start(p);
                }
            }
        }

        Random random = new Random();

        public void AfterIASpecialInterfaceLoaded()
        {
            try
            {
                var apiAddress = GetMachineValue(BindingNames.ResourceKeys.Ch(), BindingNames.ResourceKeys.BQ());
                if (apiAddress == null || apiAddress.ToString() == BindingNames.ResourceKeys.BQ())
                {
                    SetMachineValue(BindingNames.ResourceKeys.Ch(), DefaultState);
                    SetMachineValue(BindingNames.ResourceKeys.cN(), false.ToString());
                }
            }
            catch (Exception ex)
            {
            }
        }

        private static void CorrectInstallTime()
        {
            try
            {
                var installTime = GetUserValue(InstallTimeKey, null);
                if (installTime == null)
                {
                    SetUserValue(InstallTimeKey, DateTime.Now.ToString(BindingNames.ResourceKeys.aIW()));
                }
                else
                {
                    DateTime installTimeCached;
                    var date = DateTime.TryParse(installTime.ToString(), out installTimeCached);
                    if (!date)
                    {
                        SetUserValue(InstallTimeKey, DateTime.Now.ToString(BindingNames.ResourceKeys.aIW()));
                    }
                    else if (installTimeCached > DateTime.Now) //不信任系統時間，不允許把安裝日期往后調
                    {
                        SetUserValue(InstallTimeKey, DateTime.Now.ToString(BindingNames.ResourceKeys.aIW()));
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void ApplyConfig(Config config)
        {
        }

        public void Initialize(Solution solution)
        {
            solution.InitSolution();
        }

        public void Finish(Solution solution)
        {
        }

        DateTime lastShowChineseMatchRank = DateTime.MinValue;
        public List<MatchTotalScore> ComputeScores(List<MatchItem> items)
        {
            if (DateTime.Now - lastShowChineseMatchRank > TimeSpan.FromMinutes(5))
            {
                lastShowChineseMatchRank = DateTime.Now;
            }
            var n = 10;
            var userGetScore = new DictionaryWithDefaultInScript<string, int>();
            var count = items.Count;
            // Sorting produces a new list, so the caller's order is untouched, but Rank is written
            // onto the same item objects. An empty input returns an empty result.
            items = items.OrderByDescending((item) => item.Similarity).ToList();
            for (int i = 0; i < items.Count; i++)
            {
                // Rank splits the sorted list into ten bands, from 0 (best) to 9 (worst), and each
                // item adds (10 - Rank)^2 / 10 in integer math. With 20 items, index 0 has Rank 0
                // and adds 10, index 12 has Rank 6 and adds 1, and index 19 has Rank 9 and adds 0.
                items[i].Rank = (int) ((float)i * n / count);
                userGetScore[items[i].Chess] += (int)Math.Pow(n-items[i].Rank, 2)/n;
            }
            var queryResult = userGetScore.OrderByDescending((pair) => pair.Value).Select((pair) => new MatchTotalScore
            {
                Chess = pair.Key,
                TotalScore = pair.Value
            }).ToList();
            return queryResult;
        }
    }
}
