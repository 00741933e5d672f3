/*
 * Reflection helpers. Extension methods read and write properties by name, and field-walking
 * methods gather instance fields up the inheritance chain for two shallow-copy directions.
 * Expression-tree methods build compiled property getters and setters, and two methods read a
 * build timestamp from a PE file header. The name-based property helpers return null or do nothing
 * when the property is absent. SetPropertyValue<T> is built on GetPropertyValue and
 * SetPropertyValue, and reports whether the value actually changed. The stack-trace formatter and
 * DeepCopy stand apart from the rest, and DeepCopy only forwards to DeepCopyHelper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Collections.Concurrent;

namespace IxreVik.Common
{
    public static class Reflector
    {
        /// <summary>
        /// Looks up a public property on the runtime type of ob, not its static type. A missing
        /// property and a property whose value is null both yield null.
        /// </summary>
        public static object GetPropertyValue(this object ob, string propertyName)
        {
            object result = null;
            var myPropertyInfo = ob.GetType().GetProperty(propertyName);
            if (myPropertyInfo != null)
            {
                result = myPropertyInfo.GetValue(ob, null);
            }
            return result;
        }

        /// <summary>
        /// A name with no matching public property is ignored without error. The value must be
        /// assignable to the property's type, or SetValue throws.
        /// </summary>
        public static void SetPropertyValue(this object ob, string propertyName, object value)
        {
            var myPropertyInfo = ob.GetType().GetProperty(propertyName);
            if (myPropertyInfo != null)
            {
                myPropertyInfo.SetValue(ob, value, null);
            }
        }

        /// <summary>
        /// Returns the declared property type, or null when the runtime type has no public property
        /// of that name.
        /// </summary>
        public static Type GetPropertyType(this object ob, string propertyName)
        {
            Type type = null;
            var myPropertyInfo = ob.GetType().GetProperty(propertyName);
            if (myPropertyInfo != null)
            {
                type = myPropertyInfo.PropertyType;
            }
            return type;
        }


        
        /// <summary>
        /// 获取指定类的所有域 包括祖先类
        /// </summary>
        /// <param name="type"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static List<FieldInfo> GetAllFieldWithAncestor(Type type,BindingFlags flag)
        {
            // Collects the type's own fields first, then recurses into each base type, stopping
            // before System.Object. A field visible at more than one level, such as a protected
            // one, can appear once per level; copying it again writes the same value.
            var result = new List<FieldInfo>();
            result.AddRange(type.GetFields(flag));
            if(type.BaseType!=null && type.BaseType !=typeof(object))
            {
                result.AddRange(GetAllFieldWithAncestor(type.BaseType, flag));
            }
            return result;
        }

        /// <summary>
        /// 获取对应的域 类必须有该域或者祖先类必须有该域
        /// </summary>
        /// <param name="type"></param>
        /// <param name="name"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static FieldInfo GetFieldWithAncestor(Type type,string name,BindingFlags flag)
        {
            // Searches the given type first and climbs to the base type only when no field of that
            // name is found, so the nearest declaration wins. System.Object is never searched, and
            // null means no level had the field.
            FieldInfo field = type.GetField(name, flag);
            if(field!=null)
            {
                return field;
            }
            else if(type.BaseType!=null && type.BaseType!=typeof(object))
            {
                return GetFieldWithAncestor(type.BaseType, name, flag);
            }
            return null;
        }

        /// <summary>
        /// 浅拷贝
        /// </summary>
        /// <param name="baseOrSourceOb">父类的对象</param>
        /// <param name="subOrTargetOb">子类对象</param>
        /// <param name="isRealFatherAndSon">是否真的是继承关系</param>
        public static void ShallowCopyFormBaseOrSourceObject(object baseOrSourceOb,object subOrTargetOb,bool isRealFatherAndSon=true)
        {
            // Copies every public and private instance field that the source's hierarchy declares,
            // by value for value types and by reference otherwise. In the default mode each
            // FieldInfo from the source is written straight onto the target, so the target must be
            // the source's type or a subclass of it, or SetValue throws.
            Type baseOrSourceType = baseOrSourceOb.GetType();

            //如果是伪继承关系，就取出目标类的域
            Type subOrTargetType =null;
            // Only the loose mode needs the target's type, because fields are then matched by name
            // rather than reused.
            if(!isRealFatherAndSon)
            {
                subOrTargetType =subOrTargetOb.GetType();
            }
            
            BindingFlags flag = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            var fields = GetAllFieldWithAncestor(baseOrSourceType, flag);
            foreach(var field in fields)
            {
                if (isRealFatherAndSon)
                {
                    field.SetValue(subOrTargetOb, field.GetValue(baseOrSourceOb));
                }
                else
                {
                    // In the loose mode a source field is copied only when the target hierarchy
                    // has a field of the same name; unmatched fields are skipped. The two field
                    // types still have to be compatible for SetValue to succeed.
                    var field2=GetFieldWithAncestor(subOrTargetType, field.Name, flag);
                    if(field2!=null)
                    {
                        field2.SetValue(subOrTargetOb, field.GetValue(baseOrSourceOb));
                    }
                }
                
            }
        }

        /// <summary>
        /// 浅拷贝
        /// </summary>
        /// <param name="subOrSourceOb"></param>
        /// <param name="baseOrTargetOb"></param>
        /// <param name="isRealFatherAndSon"></param>
        public static void ShallowCopyFormSubOrSourceObject(object subOrSourceOb, object baseOrTargetOb, bool isRealFatherAndSon = true)
        {
            //如果是伪继承关系，就取出源类的域
            Type subOrSourceType = null;
            // Mirror of the previous copy: the field list comes from the target's hierarchy, so
            // only fields the target declares are filled. In the default mode those FieldInfos are
            // read from the source, which must be the target's type or derived from it; any extra
            // fields on the source are ignored.
            Type baseOrTargetType = baseOrTargetOb.GetType();

            if (!isRealFatherAndSon)
            {
                subOrSourceType = subOrSourceOb.GetType();
            }

            BindingFlags flag = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            var fields = GetAllFieldWithAncestor(baseOrTargetType, flag);
            foreach (var field in fields)
            {
                if (isRealFatherAndSon)
                {
                    field.SetValue(baseOrTargetOb, field.GetValue(subOrSourceOb));
                }
                else
                {
                    // Looks up each target field by name in the source hierarchy. A target field
                    // with no match in the source is left unchanged.
                    var field2 = GetFieldWithAncestor(subOrSourceType, field.Name, flag);
                    if (field2 != null)
                    {
                        field.SetValue(baseOrTargetOb, field2.GetValue(subOrSourceOb));
                    }
                }

            }

        }

        public static bool SetPropertyValue<T>(this T ob, Expression<Func<T, object>> path, object value)
        {
            // For a value-type property, an Expression<Func<T, object>> wraps the member access in
            // a Convert node, as in x => x.Count with an int Count. That UnaryExpression is
            // unwrapped to reach the MemberExpression; a reference-type property arrives as a bare
            // MemberExpression.
            var ue = path.Body as UnaryExpression;
            MemberExpression me;
            if (ue == null)
                me = path.Body as MemberExpression;
            else
                me = ue.Operand as MemberExpression;
            // Object.Equals compares by value and treats two nulls as equal. Setting 5 over an
            // existing 5 returns false without calling the setter, while 5 over 4 writes the value
            // and returns true.
            if(Object.Equals(ob.GetPropertyValue(me.Member.Name),value))
            {
                return false;
            }
            else
            {
                ob.SetPropertyValue(me.Member.Name, value);
                return true;
            }
        }

        /// <summary>
        /// 根据Pe文件头获取编译时间 以本机时间为准
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static DateTime GetPeTimeByLocalTime(string fileName)
        {
            // Reads the COFF header's TimeDateStamp, a count of seconds since the Unix epoch, and
            // converts it with the machine's own time zone. Any short read or wrong signature
            // throws a plain Exception carrying the same message.
            int dwPeSignitureOffset = 0;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                byte[] headers = reader.ReadBytes(2);
                string errMsg = "非法的PE文件";
                if (headers.Length != 2)
                {
                    throw new Exception(errMsg);
                }
                // The file must begin with the DOS header's MZ signature.
                if (headers[0] != 'M' || headers[1] != 'Z')
                {
                    throw new Exception(errMsg);
                }

                //读取4字节的pe文件头偏移

                reader.BaseStream.Seek(60, SeekOrigin.Begin);
                // The offset read here is used as an absolute seek position, where the four
                // signature bytes P, E, 0, 0 must follow.
                int offset = reader.ReadInt32();
                reader.BaseStream.Seek(offset, SeekOrigin.Begin);
                headers = reader.ReadBytes(4);
                if (headers.Length != 4)
                {
                    throw new Exception(errMsg);
                }

                if (headers[0] != 'P' || headers[1] != 'E' || headers[2] != 0x00 || headers[3] != 0x00)
                {
                    throw new Exception(errMsg);
                }

                //跳过开始4个字节
                headers = reader.ReadBytes(4);
                // The four skipped bytes are the COFF header's machine and section-count fields,
                // so the next int32 is the TimeDateStamp.
                if (headers.Length != 4)
                {
                    throw new Exception(errMsg);
                }

                //gmt长整形数据
                dwPeSignitureOffset = reader.ReadInt32();
            }

            // Marking the epoch as UTC lets ToLocalTime apply the machine's offset. For example, a
            // stamp of 3600 is one hour past the epoch in UTC before that shift.
            DateTime utcDatetime = DateTime.SpecifyKind(new DateTime(1970, 1, 1), DateTimeKind.Utc);
            utcDatetime = utcDatetime.AddSeconds(dwPeSignitureOffset);
            return utcDatetime.ToLocalTime();
        }

        /// <summary>
        /// 北京时间
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static DateTime GetPeTimeByBeijingTime(string fileName)
        {
            // Parses the header exactly like GetPeTimeByLocalTime and differs only in the final
            // conversion, which uses a fixed UTC+8 zone instead of the machine's zone.
            int dwPeSignitureOffset = 0;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                byte[] headers = reader.ReadBytes(2);
                string errMsg = "非法的PE文件";
                if (headers.Length != 2)
                {
                    throw new Exception(errMsg);
                }
                if (headers[0] != 'M' || headers[1] != 'Z')
                {
                    throw new Exception(errMsg);
                }

                //读取4字节的pe文件头偏移

                reader.BaseStream.Seek(60, SeekOrigin.Begin);
                int offset = reader.ReadInt32();
                reader.BaseStream.Seek(offset, SeekOrigin.Begin);
                headers = reader.ReadBytes(4);
                if (headers.Length != 4)
                {
                    throw new Exception(errMsg);
                }

                if (headers[0] != 'P' || headers[1] != 'E' || headers[2] != 0x00 || headers[3] != 0x00)
                {
                    throw new Exception(errMsg);
                }

                //跳过开始4个字节
                headers = reader.ReadBytes(4);
                if (headers.Length != 4)
                {
                    throw new Exception(errMsg);
                }

                //gmt长整形数据
                dwPeSignitureOffset = reader.ReadInt32();
            }

            DateTime utcDatetime = DateTime.SpecifyKind(new DateTime(1970, 1, 1), DateTimeKind.Utc);
            //转utc时间
            utcDatetime = utcDatetime.AddSeconds(dwPeSignitureOffset);
            //加上时差就是 +8时间
            var bjTimeZone = TimeZoneInfo.CreateCustomTimeZone("beijingTime", TimeSpan.FromHours(8), "", "");

            // The custom zone has a +8 hour offset and no daylight rules, so a stamp of 0 becomes
            // 08:00 on the epoch day whatever the machine's settings. The result's Kind is
            // Unspecified.
            return TimeZoneInfo.ConvertTime(utcDatetime, bjTimeZone);

        }

        public static PropertyInfo SelectProperty<TSource, TResult>(this TSource source, Expression<Func<TSource, TResult>> selector)
        {
            // Expects the selector body to be a direct member access such as x => x.Name. When the
            // member is a field, the PropertyInfo cast yields null.
            return (selector.Body as MemberExpression).Member as PropertyInfo;
        }

        /// <summary>
        /// Builds and compiles p =&gt; (object)p.Property, where the Convert boxes value-type
        /// properties. Each call compiles a new delegate, so reusing the returned one avoids
        /// repeating that cost. Expression.Property throws when Ts has no property of that name.
        /// </summary>
        public static Func<Ts, object> CompiledPropGetter<Ts>(string propertyName)
        {
            Type type_of_mysharp = typeof(Ts);
            var sharp_paramExpr = Expression.Parameter(type_of_mysharp);
            var tmpType = Expression.Property(sharp_paramExpr, propertyName);
            Func<Ts, object> getValueFunction
                = Expression
                .Lambda<Func<Ts, object>>(Expression.Convert(
                tmpType, typeof(object)), sharp_paramExpr).Compile();
            return getValueFunction;

        }


        /// <summary>
        /// Same as the string overload, except the name comes from propertyInfo and is resolved
        /// again against Ts. A PropertyInfo from another type therefore works as long as Ts has a
        /// property of that name.
        /// </summary>
        public static Func<Ts, object> CompiledPropGetter<Ts>(PropertyInfo propertyInfo)
        {
            Type type_of_mysharp = typeof(Ts);
            var sharp_paramExpr = Expression.Parameter(type_of_mysharp);
            var tmpType = Expression.Property(sharp_paramExpr, propertyInfo.Name);
            Func<Ts, object> getValueFunction
                = Expression
                .Lambda<Func<Ts, object>>(Expression.Convert(
                tmpType, typeof(object)), sharp_paramExpr).Compile();
            return getValueFunction;

        }


        /// <summary>
        /// Compiles (target, value) =&gt; target.Property = (PropertyType)value. The Convert
        /// unboxes or casts the object argument, so a value of the wrong type fails with
        /// InvalidCastException when the delegate runs.
        /// </summary>
        public static Action<Ts, object> CompiledPropSetter<Ts>(string propertyName)
        {
            Type type_of_mysharp = typeof(Ts);
            ParameterExpression sharp_target_param = Expression.Parameter(type_of_mysharp);
            MemberExpression sharp_member_exp = Expression.Property(sharp_target_param, propertyName);
            ParameterExpression sharp_value_param = Expression.Parameter(typeof(object), propertyName);
            Action<Ts, object> setValueFunction =
                Expression.Lambda<Action<Ts, object>>(Expression.Assign(sharp_member_exp,
                Expression.Convert(sharp_value_param, sharp_member_exp.Type)),
                sharp_target_param,
                sharp_value_param).Compile();
            return setValueFunction;

        }

        /// <summary>
        /// Unlike the string overload, this binds the PropertyInfo itself, so it must belong to Ts
        /// or one of its base types, or Expression.Property throws.
        /// </summary>
        public static Action<Ts, object> CompiledPropSetter<Ts>(PropertyInfo propertyInfo)
        {
            Type type_of_mysharp = typeof(Ts);
            ParameterExpression sharp_target_param = Expression.Parameter(type_of_mysharp);
            MemberExpression sharp_member_exp = Expression.Property(sharp_target_param, propertyInfo);
            ParameterExpression sharp_value_param = Expression.Parameter(typeof(object), propertyInfo.Name);
            Action<Ts, object> setValueFunction =
                Expression.Lambda<Action<Ts, object>>(Expression.Assign(sharp_member_exp,
                Expression.Convert(sharp_value_param, sharp_member_exp.Type)),
                sharp_target_param,
                sharp_value_param).Compile();
            return setValueFunction;

        }


        /// <summary>
        /// Emits one line per frame with file, line, column and Type.Method. File names exist only
        /// when the StackTrace was captured with file information and symbols are available. With
        /// onlyShowMyFile set, frames without them are skipped, but i keeps its original value, so
        /// the printed indexes show gaps such as [0] then [3].
        /// </summary>
        public static string GetStackTraceInfo(StackTrace stackTrace,bool onlyShowMyFile)
        {
            StringBuilder sb = new StringBuilder();
            StackFrame[] stackFrames = stackTrace.GetFrames();

            for (int i = 0; i < stackFrames.Length; i++)
            {
                if(onlyShowMyFile)
                {
                    //不显示非本项目文件
                    if (string.IsNullOrEmpty(stackFrames[i].GetFileName()))
                    {
                        continue;
                    }
                }

                MethodBase methodBase = stackFrames[i].GetMethod();
                string className;
                // Global and dynamic methods have no declaring type, so they are labelled
                // (anonymous).
                if (methodBase.DeclaringType != null)
                {
                    className = methodBase.DeclaringType.ToString();
                }
                else
                {
                    className = "(anonymous)";
                }


                sb.AppendLine($"[CALL STACK][{i}]: {stackFrames[i].GetFileName()} line:{stackFrames[i].GetFileLineNumber()} column:{stackFrames[i].GetFileColumnNumber()} {className}.{methodBase.Name}");
            }

            return sb.ToString();
        }

        public static T DeepCopy<T>(T ob)
        {
            // Forwards to DeepCopyHelper so deep copying is also reachable through Reflector.
            return DeepCopyHelper.DeepCopy(ob);
        }

    }
}
