using System.Security.Cryptography;

namespace App.Flyouts
{
    internal abstract class DefaultValues
    {
        internal static void GetDefaultSizes(out int first, out int second)
        {
            first = 2;
            second = 4;
        }
    }
}
