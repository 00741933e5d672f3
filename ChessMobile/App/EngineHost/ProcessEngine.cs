/*
 * Runs a chess engine as a local child process and relays its text streams through the same host
 * interface as the cloud client. StartProcess replaces any running instance and starts the
 * executable with redirected standard streams. It also launches two threads that read stdout and
 * stderr line by line into the output and error handlers, while WriteInput writes commands to
 * stdin. The readers stop once the object is disposed, the process exits or a later StartProcess
 * swaps in a new process. Dispose ends the process, escalating from waiting to Process.Kill to an
 * external command.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using App.Flyouts;
using BindingNames;

namespace App.EngineHost
{
    class ProcessEngine : Pages.IEngineHost, IDisposable
    {
        protected static log4net.ILog typeLog = log4net.MyLogManager.GetLogger(ResourceKeys.anm());
        bool disposed = false;
        private Pages.EngineControl engine;
        /// <summary>
        /// Replaced by each StartProcess. The reader threads compare it with the process they
        /// captured to detect that they are stale.
        /// </summary>
        protected System.Diagnostics.Process engineProcess;
        private string engineFile;
        private Guid serverGuid;
        public System.DateTime GetStartTime() { if (this.engineProcess == null) { return System.DateTime.MinValue; } return this.engineProcess.StartTime; }
        public Pages.EngineControl GetEngine() { return this.engine; }
        private void SetEngine(Pages.EngineControl engine) { this.engine = engine; }
        protected log4net.ILog sessionLog = log4net.MyLogManager.GetLogger(ResourceKeys.anm());
        protected log4net.ILog traceLog = log4net.MyLogManager.GetLogger(ResourceKeys.anN());
        /// <summary>
        /// Only initialized and never changed here, so IsReady returns true.
        /// </summary>
        private bool ready = true;

        private readonly Object ExitStateOrKillingProcessLock = new Object();
        bool checkingStatus = false;

        internal ProcessEngine(Guid serverGuid, Pages.EngineControl engine)
        {
            this.serverGuid = serverGuid;
            this.SetEngine(engine);
        }

        public bool IsReady() { return this.ready; }

        /// <summary>
        /// A missing file is reported on a background task and then thrown, so the caller fails
        /// without waiting for the report. Otherwise a still-running previous process is killed
        /// first, and a failed kill is only logged. The new process is started before the readers.
        /// </summary>
        public void StartProcess(string processExeFile, string processParams)
        {
            if (!File.Exists(processExeFile))
            {
                string message = ResourceKeys.ann() + processExeFile + ResourceKeys.anO() + processExeFile;
                Task.Factory.StartNew(() =>
                {
                    AppPaths.ReportFault(message);
                }
                );
                throw new Exception(message);
            }
            this.engineFile = processExeFile;
            if (this.engineProcess != null && !this.engineProcess.HasExited)
            {
                try
                {
                    this.engineProcess.Kill();
                }
                catch (Exception ex)
                {
                    this.sessionLog.Error(ex.Message, ex);
                }
            }
            this.engineProcess = new System.Diagnostics.Process();
            // A path ending in either of two suffixes, ignoring case, is not run directly. Instead
            // a fixed launcher is started, with the path followed by the parameters as its
            // arguments.
            if ((processExeFile).ToLower().EndsWith(ResourceKeys.aKP()) || (processExeFile).ToLower().EndsWith(ResourceKeys.aKp()))
            {
                this.engineProcess.StartInfo.FileName = ResourceKeys.ano();
                this.engineProcess.StartInfo.Arguments = ResourceKeys.anP() + processExeFile + ResourceKeys.cv() + processParams;
            }
            else
            {
                this.engineProcess.StartInfo.FileName = processExeFile;
                this.engineProcess.StartInfo.Arguments = processParams;
            }            
            // Stream redirection requires UseShellExecute to be false; the window settings keep
            // the console hidden.
            this.engineProcess.StartInfo.UseShellExecute = false; engineProcess.StartInfo.CreateNoWindow = true;
            this.engineProcess.StartInfo.RedirectStandardOutput = true;
            this.engineProcess.StartInfo.RedirectStandardError = true;
            this.engineProcess.StartInfo.RedirectStandardInput = true;
            this.engineProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            // Relative paths the engine uses resolve against the executable's own folder.
            this.engineProcess.StartInfo.WorkingDirectory = new FileInfo(processExeFile).Directory.FullName;
            this.engineProcess.Start();
            // PriorityClass can only be set once the process is running, so it follows Start.
            this.engineProcess.PriorityClass = ProcessPriorityClass.Idle;
            
            // Each reader gets serverGuid and captures engineProcess when it starts running.
            // Threads left from an earlier process therefore leave their loop once a new process
            // replaces it.
            Thread outputReader = new Thread(new ParameterizedThreadStart(this.ReadStandardOutput));
            outputReader.Start(this.serverGuid);

            Thread errorReader = new Thread(new ParameterizedThreadStart(this.ReadStandardError));
            errorReader.Start(this.serverGuid);
        }

        public bool IsExited()
        {
            return this.engineProcess.HasExited;
        }

        /// <summary>
        /// Flushes after each line so the engine receives the command at once. Like IsExited, it
        /// needs a started process.
        /// </summary>
        public virtual void WriteInput(string command)
        {
            this.engineProcess.StandardInput.WriteLine(command);
            this.engineProcess.StandardInput.Flush();
        }

        private Action<string> outputHandler = null;
        public void AddOutputHandler(Action<String> handler)
        {
            this.outputHandler = Delegate.Combine(this.outputHandler, handler) as Action<String>;
        }


        public void RemoveOutputHandler(Action<String> handler)
        {
            this.outputHandler = Delegate.Remove(this.outputHandler, handler) as Action<String>;
        }

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed on another thread between
        /// the check and the call cannot leave a null to invoke.
        /// </summary>
        internal virtual void RaiseOutput(String result)
        {

               Action<String> handler = this.outputHandler;
                if (handler != null)
                {
                    handler(result);
                }
        }


        private Action<String> errorHandler = null;
        public void AddErrorHandler(Action<String> handler)
        {
            this.errorHandler = Delegate.Combine(this.errorHandler, handler) as Action<String>;
        }

        public void RemoveErrorHandler(Action<String> handler)
        {
            this.errorHandler = Delegate.Remove(this.errorHandler, handler) as Action<String>;
        }

        internal virtual void RaiseError(String result)
        {

                Action<String> handler = this.errorHandler;
                if (handler != null)
                {
                    handler(result);
                }
        }

        /// <summary>
        /// A disposed engine reports Alive. Otherwise Dead is OR-ed into Alive when no process
        /// exists or the process has exited.
        /// </summary>
        public Pages.EngineState GetStatus()
        {
            if (this.disposed)
            {
                return Pages.EngineState.Alive;
            }
            Pages.EngineState result = Pages.EngineState.Alive;

            try
            {
                this.sessionLog.Debug(String.Format(ResourceKeys.anp(), this.serverGuid));
                // The flag skips the check on re-entrant calls, which return Alive. The finally block
                // clears the flag on every path.
                if (!this.checkingStatus)
                {
                    this.checkingStatus = true;
                    if (this.engineProcess == null || this.engineProcess.HasExited)
                    {
                        result = result | Pages.EngineState.Dead;
                    }
                }
                return result;
            }
            finally
            {
                this.checkingStatus = false;
            }
        }

        /// <summary>
        /// Each line goes to RaiseOutput on this thread. An exception from reading or from a
        /// handler is logged without ending the loop. At end of stream ReadLine returns null, which
        /// is passed on to the handlers until the exit check stops the loop.
        /// </summary>
        private void ReadStandardOutput(object identifier)
        {
            try
            {
                this.sessionLog.Info(ResourceKeys.anQ());
                Guid guid = (Guid)identifier;
                var proc = this.engineProcess;
                Thread.CurrentThread.Name = this.engineFile + ResourceKeys.cv() + guid.ToString();
                while (!disposed && guid == this.serverGuid && !proc.HasExited && proc == this.engineProcess)
                {
                    try
                    {
                        this.RaiseOutput(proc.StandardOutput.ReadLine());
                    }
                    catch (Exception ex)
                    {
                        this.sessionLog.Error(ex.Message, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                this.sessionLog.Error(ex.Message, ex);
            }
            this.sessionLog.Warn(ResourceKeys.anq());
        }

        /// <summary>
        /// Mirrors ReadStandardOutput for standard error and RaiseError.
        /// </summary>
        private void ReadStandardError(object identifier)
        {
            try
            {
                this.sessionLog.Info(ResourceKeys.anR());
                Guid guid = (Guid)identifier;
                var proc = this.engineProcess;
                Thread.CurrentThread.Name = this.engineFile + ResourceKeys.cv() + guid.ToString();
                while (!disposed && guid == this.serverGuid && !proc.HasExited && proc == this.engineProcess)
                {
                    try
                    {
                        this.RaiseError(proc.StandardError.ReadLine());
                    }
                    catch (Exception ex)
                    {
                        this.sessionLog.Error(ex.Message, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                this.sessionLog.Error(ex.Message, ex);
            }
            this.sessionLog.Warn(ResourceKeys.anr());
        }

        bool stopRequested = false;

        public void Stop()
        {
            stopRequested = true;
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once under the lock. After Stop the process gets up to 3 seconds to exit, while
        /// plain Dispose and the finalizer only check whether it already has. If there is no
        /// process, or WaitForExit throws InvalidOperationException, exited stays true and no kill
        /// is tried.
        /// </summary>
        private void Dispose(bool disposing)
        {
            lock (ExitStateOrKillingProcessLock)
            {
                if (!this.disposed)
                {
                    this.sessionLog.Error(String.Format(ResourceKeys.anf(), this.serverGuid, disposing));
                    bool exited = true;
                    try
                    {
                        if (this.engineProcess != null)
                        {
                            if (this.stopRequested)
                            {
                                exited = this.engineProcess.WaitForExit(3000);
                            }
                            else
                            {
                                exited = this.engineProcess.WaitForExit(0);
                            }
                        }
                    }
                    catch (InvalidOperationException ex)
                    {
                        this.sessionLog.Error(ex.Message, ex);
                    }

                    if (exited)
                    {
                        this.sessionLog.Error(ResourceKeys.anS());
                    }
                    else
                    {
                        this.sessionLog.Error(ResourceKeys.ans());

                        // Captured before the kill attempt for use in the fallback command's
                        // arguments.
                        int processId = this.engineProcess.Id;
                        // Wait returns false if KillProcess has not returned within 2 seconds, and
                        // only then is the external command run.
                        bool wait = Task.Factory.StartNew(new Action(this.KillProcess)).Wait(2000);


                        if (!wait)
                        {
                            try
                            {
                                this.sessionLog.Warn(ResourceKeys.anT());
                                this.sessionLog.Warn(ResourceKeys.ant());
                                // The process id is formatted into a fixed command's arguments.
                                // The command runs hidden and gets 5 seconds, and its outcome is
                                // only logged.
                                ProcessStartInfo killInfo = new ProcessStartInfo(ResourceKeys.anU(), String.Format(ResourceKeys.anu(), processId));
                                killInfo.CreateNoWindow = true;
                                killInfo.WindowStyle =
                                  ProcessWindowStyle.Hidden;
                                Process killer = Process.Start(killInfo);
                                wait = killer.WaitForExit(5000);
                                if (wait)
                                {
                                    this.sessionLog.Warn(ResourceKeys.anV());
                                }
                                else
                                {
                                    this.sessionLog.Warn(ResourceKeys.anv());
                                }
                            }
                            catch (Exception ex)
                            {
                                this.sessionLog.Error(ex.Message, ex);
                            }
                        }


                    }

                    // Set whether or not the process was confirmed dead, which also ends both
                    // reader loops at their next check.
                    this.disposed = true;
                    this.sessionLog.Error(ResourceKeys.ang());
                }
            }


        }

        ~ProcessEngine()
        {
            Dispose(false);
        }




        /// <summary>
        /// Exceptions from Kill, for example on a process that already exited, are logged and
        /// swallowed so the task completes.
        /// </summary>
        private void KillProcess()
        {
            try
            {
                this.sessionLog.Warn(ResourceKeys.anW());
                this.engineProcess.Kill();
            }
            catch (Exception ex)
            {
                this.sessionLog.Error(ex.Message, ex);
            }
        }
    }


}
