/*
 * Compares objects by identity: == on object operands is reference equality. Hashing uses the
 * runtime identity hash, so overridden Equals and GetHashCode are ignored.
 */
namespace IxreVik.Common
{
    using System.Collections.Generic;

    public class ReferenceEqualityComparer : EqualityComparer<object>
    {
        public override bool Equals(object x, object y)
        {
            return x == y;
        }

        public override int GetHashCode(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
