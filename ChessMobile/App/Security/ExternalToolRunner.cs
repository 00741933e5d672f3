/*
 * Runs an external command-line program on a target file with two extra arguments, and reports
 * through a caller-supplied log callback whether it worked. RunProcess gets the executable from
 * LocateExecutable, which checks up to three candidate paths in order and keeps the first that
 * exists, falling back to the last one. It then inserts each quote-escaped argument into a fixed
 * argument string.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace App.Security {
class ExternalToolRunner {
/// <summary>
/// Standard output is read to the end before WaitForExit, because waiting first could stall the
/// child once the redirected pipe fills. A nonzero exit code or any exception counts as failure,
/// and exceptions go to the log. On failure, any captured output is logged after the message.
/// </summary>
public static string LocateExecutable()  { string path = BindingNames.ResourceKeys.bH(); if (!File.Exists(path)) { path = BindingNames.ResourceKeys.bh(); } if (!File.Exists(path)) { path = BindingNames.ResourceKeys.bI(); } return path; }public static Boolean RunProcess(string target, string firstArgument, string secondArgument, Action<Object> log) { Boolean succeeded = false; Process process = null; string output = null; try { process = new Process(); string executable = LocateExecutable(); process.StartInfo.FileName = executable; process.StartInfo.Arguments = BindingNames.ResourceKeys.bi() + EscapeArgument(firstArgument) + BindingNames.ResourceKeys.bJ() + EscapeArgument(secondArgument) + BindingNames.ResourceKeys.bj() + EscapeArgument(target) + BindingNames.ResourceKeys.bK(); process.StartInfo.UseShellExecute = false; process.StartInfo.CreateNoWindow = true; process.StartInfo.RedirectStandardOutput = true; process.Start(); output = process.StandardOutput.ReadToEnd(); process.WaitForExit(); succeeded = process.ExitCode == 0; } catch (Exception ex) { succeeded = false; log(ex); } if (succeeded) { log(BindingNames.ResourceKeys.bk() + target); } else { log(BindingNames.ResourceKeys.bL() + target); if (output != null) { log(output); } } return succeeded; }private static string EscapeArgument(string value) { return value == null ? null : value.Replace("\"", "\\\""); }
}
}
