/*
 * Computes the 32-bit FNV-1a hash of a string.
 */
namespace Hashing
{
    internal sealed class Fnv1aHasher
    {



        /// <summary>
        /// FNV-1a hash
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        internal static uint ComputeHash( string key )
        {
            // A null key yields 0, with no exception.
            if (key == null)
            {
                return 0;
            }
            unchecked
            {
                // The standard 32-bit FNV prime and offset basis.
                const uint p = 16777619;
                uint hash = 2166136261;

                for (int i = 0; i < key.Length; i++)
                {
                    // XORs each whole UTF-16 char, not each byte, and then multiplies. unchecked
                    // lets the product wrap.
                    hash = (hash ^ key[i]) * p;
                }

                return hash;
            }
        }

    }
}
