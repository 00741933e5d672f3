/*
 * Generates, compiles and caches forwarding proxy classes for interfaces at run time with the
 * CodeDOM C# provider. GetInterfaceProxy asks BuildInterfaceProxyType for a proxy type. Under a
 * lock, that method looks in a static dictionary keyed by the interface and an optional extra
 * interface. On a miss it builds a code graph with BuildInterfaceProxyGraph, compiles it in memory
 * through CompileUnits and SetCompileParameters, and caches the resulting Type. The generated
 * class keeps the target in a field and forwards the interface's public properties and ordinary
 * methods to it, and the lazily created provider and reference list are shared with the derived
 * script builder.
 */
using IxreVik.DynamicLoader.StaticInterface;
using log4net;
using Microsoft.CSharp;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace IxreVik.DynamicLoader
{
    /// <summary>
    /// using compile interface proxy CLASS
    /// </summary>
    public class TypeBuilder
    {
        private static ILog log = MyLogManager.GetLogger("IxreVik.DynamicLoader.TypeBuilder");
        /// <summary>
        /// Assemblies that compiled code always references, even when they are not loaded in the
        /// current domain; the DefaultAssemblies getter fills this once.
        /// </summary>
        protected static List<Assembly> _defaultAssemblies;
        /// <summary>
        /// Single C# provider, created on first use of MyCodeDomProvider and reused by every
        /// compile, including those of the script builder.
        /// </summary>
        protected static CodeDomProvider _myCodeDomProvide;

        /// <summary>
        /// Cache of compiled proxy types, keyed by the interface full name plus '$' plus the extra
        /// interface; it is also the lock object, so concurrent callers share one compiled type per
        /// key.
        /// </summary>
        private static Dictionary<string, Type> InterfaceProxyTypeDict = new Dictionary<string, Type>();

        /// <summary>
        /// 输出CSharp代码
        /// </summary>
        /// <param name="compileunit"></param>
        public static void PrintCSharpCode(CodeCompileUnit compileunit)
        {
        }

        /// <summary>
        /// 获取C#代码
        /// </summary>
        /// <param name="compileunit"></param>
        /// <returns></returns>
        public static string GenerateCSharpCode(CodeCompileUnit compileunit)
        {
            // Renders the compile unit as C# text into a StringBuilder with four-space indentation
            // and returns that text.
            var provider = MyCodeDomProvider;
            String Extension = (provider.FileExtension[0] == '.') ? provider.FileExtension : "." + provider.FileExtension;
            string outputFile = "TestGraph";
            outputFile = outputFile + Extension;

            StringBuilder sb = new StringBuilder();
            using (IndentedTextWriter tw = new IndentedTextWriter(new StringWriter(sb), "    "))
            {
                provider.GenerateCodeFromCompileUnit(compileunit, tw, new CodeGeneratorOptions());

                return sb.ToString();
            }
        }

        /// <summary>
        /// Builds the CodeDOM graph of one proxy class for TInterface without compiling it;
        /// tIBaseAdditional may be null. The guid suffix gives each build a distinct class name,
        /// and BuildInterfaceProxyType later looks the class up by that same name.
        /// </summary>
        public static CodeCompileUnit BuildInterfaceProxyGraph<TInterface>(Type tIBaseAdditional, string guid)
        {
            Type type = typeof(TInterface);
            CodeCompileUnit compileUnit = new CodeCompileUnit();
            CodeNamespace nameSpace = new CodeNamespace("IxreVik.DynamicLoader");
            compileUnit.Namespaces.Add(nameSpace);
            nameSpace.Imports.Add(new CodeNamespaceImport("System"));
            nameSpace.Imports.Add(new CodeNamespaceImport("IxreVik.DynamicLoader"));

            //type bean.
            CodeTypeDeclaration beanClassType = new CodeTypeDeclaration();
            // Example: interface IFoo with a 32-character guid gives CrossDomainProxy_IFoo_
            // followed by the guid; type.Name is used, so the namespace never enters the
            // identifier.
            beanClassType.Name = "CrossDomainProxy_" + type.Name + "_" + guid;
            nameSpace.Types.Add(beanClassType);

            // Implementing ITargetProxy<TInterface> lets GetInterfaceProxy cast a new instance and
            // inject its target; the two methods generated below satisfy that interface.
            beanClassType.BaseTypes.Add(new CodeTypeReference(typeof(ITargetProxy<TInterface>)));
            beanClassType.BaseTypes.Add(new CodeTypeReference(type));
            if (tIBaseAdditional != null)
            {
                // The extra interface is only declared as a base type and no members are generated
                // for it, so it compiles only when the members generated for TInterface cover it.
                beanClassType.BaseTypes.Add(new CodeTypeReference(tIBaseAdditional));
            }

            //not inhert from marshalbyRefobject  but serializable
            beanClassType.CustomAttributes.Add(new CodeAttributeDeclaration("System.SerializableAttribute"));

            // Holds the object that calls are forwarded to; it stays null until _SetInnerTarget
            // runs, and every generated member dereferences it.
            var field = new CodeMemberField(type, "_targetOb");
            beanClassType.Members.Add(field);


            var method = new CodeMemberMethod();
            beanClassType.Members.Add(method);
            method.Name = "_SetInnerTarget";
            method.Attributes = MemberAttributes.Public;
            method.Parameters.Add(new CodeParameterDeclarationExpression(type, "target"));
            // Snippet statements are emitted verbatim as C#, so type.FullName must read as a valid
            // C# type name here.
            method.Statements.Add(new CodeSnippetStatement("_targetOb = target as " + type.FullName + ";"));

            var method2 = new CodeMemberMethod();
            beanClassType.Members.Add(method2);
            method2.Name = "_GetInnerTarget";
            method2.ReturnType = new CodeTypeReference(type);
            method2.Attributes = MemberAttributes.Public;
            method2.Statements.Add(new CodeSnippetStatement("return _targetOb;"));


            // Each interface property becomes a real property with a getter or setter only where
            // the interface declares one, and each accessor forwards to the same property on
            // _targetOb.
            foreach (var prop in GetPublicInstanceProperties(type))
            {
                var property = new CodeMemberProperty();
                beanClassType.Members.Add(property);
                property.Name = prop.Name;
                property.Attributes = MemberAttributes.Public;
                property.Type = new CodeTypeReference(prop.PropertyType);
                if (prop.GetGetMethod() != null)
                    property.GetStatements.Add(new CodeSnippetStatement("return _targetOb." + prop.Name + ";"));
                if (prop.GetSetMethod() != null)
                    property.SetStatements.Add(new CodeSnippetStatement("_targetOb." + prop.Name + " = value;"));
            }

            foreach (var itemInfo in GetPublicInstanceMethods(type))
            {
                // Property accessors such as get_X and set_X are special-name methods already
                // handled by the property loop, and emitting them again as methods would clash
                // with those properties.
                if (itemInfo.IsSpecialName) continue;

                var method3 = new CodeMemberMethod();
                beanClassType.Members.Add(method3);
                method3.Name = itemInfo.Name;
                method3.Attributes = MemberAttributes.Public;

                // Parameter names are collected so the call passes them through in order. Example:
                // Add(int a, int b) collects 'a,b,', and TrimEnd turns that into
                // '_targetOb.Add(a,b);'.
                var sbParams = new StringBuilder();
                foreach (var item2 in itemInfo.GetParameters())
                {
                    method3.Parameters.Add(new CodeParameterDeclarationExpression(item2.ParameterType, item2.Name));
                    sbParams.Append(item2.Name + ",");
                }

                method3.ReturnType = new CodeTypeReference(itemInfo.ReturnType);
                string invokeCode = "_targetOb." + itemInfo.Name + "(" + sbParams.ToString().TrimEnd(',') + ");";
                // A void method cannot use 'return expr;', so only non-void methods return the
                // forwarded call's result.
                if (itemInfo.ReturnType.FullName == "System.Void")
                {
                    method3.Statements.Add(new CodeSnippetStatement(invokeCode));
                }
                else
                {
                    method3.Statements.Add(new CodeSnippetStatement("return " + invokeCode));
                }
            }
            //for test
            PrintCSharpCode(compileUnit);
            return compileUnit;
        }

        /// <summary>
        /// CompileUnit
        /// </summary>
        /// <param name="units"></param>
        /// <param name="assemblyName">for debug. if not set. compile into memory assembly</param>
        /// <returns></returns>
        protected static CompilerResults CompileUnits(CodeCompileUnit[] units, string assemblyName = null)
        {
            // Compiles one or more units into one assembly. Compiler errors are logged one per
            // entry but not thrown, so callers get the CompilerResults either way and must check
            // Errors themselves.
            log.Trace2("CompileUnits.");
            var provider = MyCodeDomProvider;
            //for test
            if (log.IsTraceEnabled2())
            {
                // The source text is generated for the log only when trace is enabled, because
                // doing so reruns the code generator for every unit.
                StringBuilder sb = new StringBuilder();
                using (StringWriter sw = new StringWriter(sb))
                {
                    foreach (var item in units)
                    {
                        provider.GenerateCodeFromCompileUnit(item, sw, new CodeGeneratorOptions());
                        sb.Append("\n'");
                    }
                    log.Trace2(sb.ToString());
                }
            }


            log.Trace2("SetCompileParameters.");
            var cp = SetCompileParameters(assemblyName);

            log.Trace2("CompileAssemblyFromDom.");
            CompilerResults cr = provider.CompileAssemblyFromDom(cp, units);

            if (cr.Errors.Count > 0)
            {
                foreach (var item in cr.Errors)
                {
                    log.Error(item.ToString());
                }
            }
            else
            {
                log.Trace2("built successfully.");
            }
            return cr;
        }

        /// <summary>
        /// Builds library compile settings: a null or empty name compiles into memory, and any
        /// other name writes the assembly to that path. TRACE is defined so Trace calls in compiled
        /// code are kept, and every reference chosen by AddRefAssemblies is added.
        /// </summary>
        protected static CompilerParameters SetCompileParameters(string assemblyName)
        {
            var cp = new CompilerParameters();
            // Generate ****** in memory
            cp.CompilerOptions = "/d:TRACE";
            cp.GenerateExecutable = false;
            if (string.IsNullOrEmpty(assemblyName))
            {
                cp.GenerateInMemory = true;
            }
            else
            {
                //test
                cp.GenerateInMemory = false;
                cp.OutputAssembly = assemblyName;
            }
            cp.TreatWarningsAsErrors = false;
            AddRefAssemblies(cp);
            return cp;
        }


        /// <summary>
        /// Builds the list once on first access; several entries may come from the same assembly,
        /// and those collapse later because AddRefAssemblies skips names it already holds.
        /// </summary>
        protected static List<Assembly> DefaultAssemblies
        {
            get
            {
                if (_defaultAssemblies == null)
                {
                    _defaultAssemblies = new List<Assembly>
                    {
                        typeof(System.Linq.Enumerable).Assembly,
                        typeof(List<>).Assembly,
                        typeof(StringBuilder).Assembly,
                        typeof(System.ComponentModel.INotifyPropertyChanged).Assembly,
                        typeof(System.Net.HttpListener).Assembly,
                    };

                    // On runtime 4 and later the System.Runtime assembly is referenced too, so
                    // types that referenced libraries route through it can be resolved while
                    // compiling.
                    if (Environment.Version.Major >= 4)
                    {
                        var runtimeAssembly = Assembly.Load("System.Runtime, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                        _defaultAssemblies.Add(runtimeAssembly);
                    }
                }
                return _defaultAssemblies;
            }
        }

        /// <summary>
        /// 引用当前加载程序集，否则新程序集代码无法被访问
        /// 引用系统常用程序集，方便以后动态编译代码使用
        /// </summary>
        /// <param name="cp"></param>
        internal static void AddRefAssemblies(CompilerParameters cp)
        {
            // The reference set is every assembly loaded in the current domain plus the defaults
            // not already among them, matched by case-insensitive full name; referencing the
            // loaded ones lets generated code see the host's interfaces.
            List<Assembly> assemblies = AppDomain.CurrentDomain.GetAssemblies().ToList();
            foreach (Assembly assembly in DefaultAssemblies)
            {
                if (!assemblies.Any(x => x.FullName.ToLower() == assembly.FullName.ToLower()))
                {
                    assemblies.Add(assembly);
                }
            }

            foreach (Assembly assembly in assemblies)
            {
                try
                {
                    log.Trace2("ReferencedAssemblies.Add " + assembly.FullName);
                    string location = null;
                    // Location can throw for dynamic assemblies and is empty for assemblies loaded
                    // from bytes; both cases are skipped, because a reference here needs a file
                    // path.
                    try
                    {
                        location = assembly.Location;
                    }
                    catch
                    {
                    }
                    if (!string.IsNullOrEmpty(location))
                    {
                        log.Trace2("ReferencedAssemblies location=" + assembly.Location);
                        cp.ReferencedAssemblies.Add(assembly.Location);
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one assembly is logged, and the loop goes on with the rest.
                    log.Error(ex.Message + "\nassembly:" + assembly.FullName, ex);
                }
            }
        }

        protected static CodeDomProvider MyCodeDomProvider
        {
            get
            {
                // Created once; below runtime 4 the provider is pinned to the v3.5 compiler, and
                // otherwise it uses the default compiler version.
                if (_myCodeDomProvide == null)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    if (Environment.Version.Major < 4)//CSharpCodeProvider只能创建对应语言版本的编辑器
                    {
                        dic.Add("CompilerVersion", "v3.5");
                    }

                    _myCodeDomProvide = new CSharpCodeProvider(dic);
                }
                return _myCodeDomProvide;
            }
        }

        /// <summary>
        /// 新建InterfaceProxy 对象
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static TIBaseAdditional GetInterfaceProxy<TInterface, TIBaseAdditional>(TInterface target = null)
            where TInterface : class
            where TIBaseAdditional : class
        {
            // Builds or reuses a proxy that forwards TInterface to target and also declares
            // TIBaseAdditional, and returns it as that extra interface.
            Type additionalType = typeof(TIBaseAdditional);
            return GetInterfaceProxy(target, additionalType) as TIBaseAdditional;
        }
        /// <summary>
        /// 获取InterfaceProxy对象
        /// </summary>
        /// <typeparam name="TInterface"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static TInterface GetInterfaceProxy<TInterface>(TInterface target = null)
            where TInterface : class
        {
            // With no extra interface the cache key ends in a bare '$', because concatenating a
            // null Type adds nothing.
            Type additionalType = null;
            return GetInterfaceProxy(target, additionalType);
        }
        private static TInterface GetInterfaceProxy<TInterface>(TInterface target, Type tIBaseAdditional)
            where TInterface : class
        {
            // A null target is allowed: the proxy comes back with a null _targetOb, and its
            // members throw NullReferenceException until _SetInnerTarget is called through
            // ITargetProxy<TInterface>.
            object result = Activator.CreateInstance(BuildInterfaceProxyType<TInterface>(tIBaseAdditional));
            if (target != null)
            {
                ((ITargetProxy<TInterface>)result)._SetInnerTarget(target);
            }
            return result as TInterface;
        }


        private static Type BuildInterfaceProxyType<TInterface>(Type tIBaseAdditional)
             where TInterface : class
        {
            lock (InterfaceProxyTypeDict)
            {
                var type = typeof(TInterface);
                // Example: interface A.IFoo with extra interface A.IBar gives the key
                // 'A.IFoo$A.IBar', because a Type's string form is its full name.
                var key = type.FullName + "$" + tIBaseAdditional;
                if (InterfaceProxyTypeDict.ContainsKey(key)) return InterfaceProxyTypeDict[key];
                // The 'N' format gives 32 hex digits without hyphens, so the guid is legal inside
                // a class name.
                var guid = Guid.NewGuid().ToString("N");
                var x = BuildInterfaceProxyGraph<TInterface>(tIBaseAdditional, guid);
                // The name looked up must match the namespace and class name built in
                // BuildInterfaceProxyGraph. The type is cached only after it is obtained, so a
                // build that throws leaves no entry and the next call tries again.
                Type proxyType = CompileUnits(new[] { x }).CompiledAssembly.GetType("IxreVik.DynamicLoader.CrossDomainProxy_" + type.Name + "_" + guid);
                InterfaceProxyTypeDict.Add(key, proxyType);
                return proxyType;
            }
        }


        /// <summary>
        /// ascending 
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static MethodInfo[] GetPublicInstanceMethods(Type type)
        {
            // Interfaces need a manual walk because reflection on an interface returns only its
            // own members, not those of the interfaces it extends. The breadth-first queue visits
            // each interface once, and each level's methods are inserted at the front, so base
            // members come before derived ones. Example: IB : IA visits IB, then IA, and gives [IA
            // methods, IB methods].
            if (type.IsInterface)
            {
                List<MethodInfo> methodInfos = new List<MethodInfo>();
                List<Type> typeList = new List<Type>();
                Queue<Type> typeQueue = new Queue<Type>();
                typeList.Add(type);
                typeQueue.Enqueue(type);
                while (typeQueue.Count > 0)
                {
                    Type currentType = typeQueue.Dequeue();
                    foreach (var subType in currentType.GetInterfaces())
                    {
                        if (!typeList.Contains(subType))
                        {
                            typeList.Add(subType);
                            typeQueue.Enqueue(subType);
                        }
                    }
                    var ls = currentType.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                        .Where(x => !methodInfos.Contains(x));
                    methodInfos.InsertRange(0, ls);
                }

                return methodInfos.ToArray();
            }
            else
            {
                // A class already reports the public instance methods it inherits, including those
                // from object, so no walk is needed.
                return type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            }

        }

        /// <summary>
        /// ascending 
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static PropertyInfo[] GetPublicInstanceProperties(Type type)
        {
            // Same breadth-first walk as GetPublicInstanceMethods, applied to properties, so a
            // proxy also forwards properties declared on base interfaces.
            if (type.IsInterface)
            {
                List<PropertyInfo> propertyInfos = new List<PropertyInfo>();
                List<Type> typeList = new List<Type>();
                Queue<Type> typeQueue = new Queue<Type>();
                typeList.Add(type);
                typeQueue.Enqueue(type);
                while (typeQueue.Count > 0)
                {
                    Type currentType = typeQueue.Dequeue();
                    foreach (var subType in currentType.GetInterfaces())
                    {
                        if (!typeList.Contains(subType))
                        {
                            typeList.Add(subType);
                            typeQueue.Enqueue(subType);
                        }
                    }
                    var ls = currentType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                        .Where(x => !propertyInfos.Contains(x));
                    propertyInfos.InsertRange(0, ls);
                }

                return propertyInfos.ToArray();
            }
            else
            {
                return type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            }

        }
    }
}
