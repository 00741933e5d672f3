/*
 * Compiles C# script text or script files into in-memory assemblies, using the provider and
 * reference settings inherited from TypeBuilder, and creates an object of a named type from the
 * result. GetScriptObjectFromFile reads the file and passes the text to
 * CompileAssemblyFromScriptCode, which compiles it and logs errors and timing. The created object
 * is returned cast to the requested interface.
 */
using log4net;
using Microsoft.CSharp;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Text;

namespace IxreVik.DynamicLoader
{
    public class TypeBuilderForScript : TypeBuilder
    {
        private static ILog log = MyLogManager.GetLogger("IxreVik.DynamicLoader.TypeBuilderForScript");

        public static TInterface GetScriptObjectFromFile<TInterface>(string scriptFile, string typeName)
            where TInterface : class
        {
            log.Trace2("Begin GetScriptObjectFromFile ");
            var assembly = CompileAssemblyFromScriptFile(scriptFile);
            // typeName must be namespace-qualified; CreateInstance returns null when no such type
            // exists, and the 'as' cast also gives null when the type does not implement
            // TInterface.
            var obj = assembly.CreateInstance(typeName);
            log.Trace2("End GetScriptObjectFromFile ");
            return obj as TInterface;
        }
        public static TInterface GetScriptObjectFromCode<TInterface>(string code, string typeName)
            where TInterface : class
        {
            log.Trace2("Begin GetScriptObjectFromCode ");
            // The type name doubles as the label in the timing log.
            var assembly = CompileAssemblyFromScriptCode(typeName, new string[] { code });
            var obj = assembly.CreateInstance(typeName);
            log.Trace2("End GetScriptObjectFromCode ");
            return obj as TInterface;
        }

        public static Assembly CompileAssemblyFromScriptCode(string nameForLog, params string[] scriptCodes)
        {
            var startTime = DateTime.Now;
            log.Debug("Begin CompileAssemblyFromScriptCode: " + nameForLog);
            try
            {
                var provider = MyCodeDomProvider;

                string outputFile = Path.GetTempFileName();

                var compileParameters = SetCompileParameters(null);
                var results = provider.CompileAssemblyFromSource(compileParameters, scriptCodes);
                // Errors are logged as one block rather than thrown, and CompiledAssembly is
                // returned in both branches.
                if (results.Errors.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (CompilerError err in results.Errors)
                    {
                        sb.Append(err.ToString() + "\r\n\r\n");
                    }
                    var str = sb.ToString();

                    log.Error(str);
                }
                else
                {
                    log.Trace2("built successfully.");
                }
                return results.CompiledAssembly;
            }
            finally
            {
                // The finally block logs the elapsed time even when compiling throws.
                var ts = DateTime.Now - startTime;
                log.Debug("End CompileAssemblyFromScriptCode: " + nameForLog + ", ts=" + ts.ToString());
            }

        }

        public static Assembly CompileAssemblyFromScriptFile(string scriptFile)
        {
            Assembly result = null;
            // FileShare.ReadWrite lets the file be opened while another process still has it open
            // for writing.
            using (var stream = new FileStream(scriptFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                int j = 0;
                while (true)
                {
                    try
                    {
                        j++;
                        using (StreamReader reader = new StreamReader(stream, true))
                        {
                            string code = reader.ReadToEnd();
                            result = CompileAssemblyFromScriptCode(scriptFile, code); ;
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message, ex);
                        // j counts attempts: an exception while reading or compiling is logged and
                        // the loop tries again, and on the sixth failure it stops and returns
                        // null.
                        if (j > 5)
                        {
                            log.Error(ex.ToString());
                            j = 0;
                            result = null;
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }
}
