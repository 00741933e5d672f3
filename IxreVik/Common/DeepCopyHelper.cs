using System;
using System.Collections.Generic;
using System.Reflection;

namespace IxreVik.Common
{
    /// <summary>
    /// Copies an object graph member by member. Shared and cyclic references are copied once,
    /// tracked by identity; strings, primitives, enums and delegates are kept as they are.
    /// </summary>
    public static class DeepCopyHelper
    {
        private static readonly MethodInfo _memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        public static T DeepCopy<T>(T ob)
        {
            // Keys the map by reference identity, so two equal but distinct objects still get
            // separate copies, and a shared object is copied once.
            return (T)Copy(ob, new Dictionary<object, object>(new ReferenceEqualityComparer()));
        }

        private static object Copy(object ob, Dictionary<object, object> visited)
        {
            if (ob == null)
            {
                return null;
            }
            var type = ob.GetType();
            if (type.IsPrimitive || type.IsEnum || ob is string || ob is Delegate || type.IsPointer)
            {
                return ob;
            }
            if (visited.TryGetValue(ob, out var done))
            {
                return done;
            }
            var copy = _memberwiseClone.Invoke(ob, null);
            // Registered before the members are copied, so a field that leads back to ob (a cycle)
            // gets this copy instead of recursing without end.
            visited[ob] = copy;
            if (copy is Array array)
            {
                // MemberwiseClone already copied primitive elements by value. Other element types,
                // including structs and strings, go through Copy one by one.
                if (!type.GetElementType().IsPrimitive)
                {
                    var indices = new int[array.Rank];
                    CopyElements(array, 0, indices, visited);
                }
                return copy;
            }
            // GetFields on a derived type does not return a base class's private fields, so each
            // level is read with DeclaredOnly. This also keeps inherited fields from being copied
            // twice.
            for (var t = type; t != null; t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Primitive fields were already copied by MemberwiseClone. A struct field is
                    // copied boxed and written back.
                    if (!field.FieldType.IsPrimitive)
                    {
                        field.SetValue(copy, Copy(field.GetValue(ob), visited));
                    }
                }
            }
            return copy;
        }

        private static void CopyElements(Array array, int dimension, int[] indices, Dictionary<object, object> visited)
        {
            // Uses the real bounds, since an array made with Array.CreateInstance can have a
            // non-zero lower bound.
            for (int i = array.GetLowerBound(dimension); i <= array.GetUpperBound(dimension); i++)
            {
                indices[dimension] = i;
                if (dimension + 1 < array.Rank)
                {
                    CopyElements(array, dimension + 1, indices, visited);
                }
                else
                {
                    array.SetValue(Copy(array.GetValue(indices), visited), indices);
                }
            }
        }
    }
}
