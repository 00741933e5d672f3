using System;
using System.Linq;
using System.Security.Cryptography;

namespace App.Security {
/// <summary>
/// Reads and writes DSA keys as XML, with one Base64 element per DSAParameters field.
/// </summary>
internal static class DsaXmlExtensions {
/// <summary>
/// XmlResolver is cleared so LoadXml resolves no external entities. A root other than the expected
/// name throws. Unknown children are skipped, and empty ones leave their field null. Counter is
/// big-endian without leading zero bytes, as in the framework's DSA XML, so "aQ==" reads back as
/// 105. Export passes Counter as {6} and X as {7}, so the format string must match that order.
/// </summary>
public static void DsaImportXml(this DSA dsa, string xml) { DSAParameters parameters = default(DSAParameters); System.Xml.XmlDocument document = new System.Xml.XmlDocument(); document.XmlResolver = null; document.LoadXml(xml); if (document.DocumentElement.Name.Equals(BindingNames.ResourceKeys.bb())) { foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes) { string name = node.Name; if (name == BindingNames.ResourceKeys.bC()) { parameters.P = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bc()) { parameters.Q = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bD()) { parameters.G = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bd()) { parameters.Y = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bE()) { parameters.J = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.be()) { parameters.Seed = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bF()) { parameters.X = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bf()) { parameters.Counter = string.IsNullOrEmpty(node.InnerText) ? 0 : Convert.FromBase64String(node.InnerText).Aggregate(0, (counter, part) => counter << 8 | part); } } } else { throw new Exception(BindingNames.ResourceKeys.bG()); } dsa.ImportParameters(parameters); }public static string DsaExportXml(this DSA dsa, bool includePrivateParameters) { DSAParameters parameters = dsa.ExportParameters(includePrivateParameters); return string.Format(BindingNames.ResourceKeys.bg(), parameters.P != null ? Convert.ToBase64String(parameters.P) : null, parameters.Q != null ? Convert.ToBase64String(parameters.Q) : null, parameters.G != null ? Convert.ToBase64String(parameters.G) : null, parameters.Y != null ? Convert.ToBase64String(parameters.Y) : null, parameters.J != null ? Convert.ToBase64String(parameters.J) : null, parameters.Seed != null ? Convert.ToBase64String(parameters.Seed) : null, Convert.ToBase64String(new[] { (byte)(parameters.Counter >> 24), (byte)(parameters.Counter >> 16), (byte)(parameters.Counter >> 8), (byte)parameters.Counter }.SkipWhile(part => part == 0).ToArray()), parameters.X != null ? Convert.ToBase64String(parameters.X) : null); }
}
}
