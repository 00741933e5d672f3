/*
 * Binds ffi_dns_lookup from a native library loaded by a relative path, passing and returning
 * strings through the UTF8Marshaler named by its type name; WebRequestWithMyDnsResolve.DnsResolve
 * calls it and uses the result as the request's host.
 */
using System.Reflection;

namespace IxreVik.Common
{
    [Obfuscation(Exclude = true, Feature = "renaming", ApplyToMembers = true)]
    [Obfuscation(Exclude = true, Feature = "internalization")]
    public static class rust_public_helper
    {
        const string DLL_FIle_NAME = "Bin\\ChessItems006.pfItem";

        [System.Runtime.InteropServices.DllImport(rust_public_helper.DLL_FIle_NAME, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, EntryPoint = "ffi_dns_lookup")]
        [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "IxreVik.Common.UTF8Marshaler")]
        public extern static string ffi_dns_lookup([System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "IxreVik.Common.UTF8Marshaler")] string dns_name);
   }
}
