/*
 * Converts RSA keys to and from XML text in which each key parameter is a Base64 element under a
 * single root element. Import parses the text into RSAParameters and passes them to
 * ImportParameters. Export reads ExportParameters and fills a format string. When private
 * parameters are not requested, their slots come out empty.
 */
using System;
using System.Security.Cryptography;

namespace App.Security {
internal static class RsaXmlExtensions {
/// <summary>
/// A root element with any other name throws before the key is changed. Children that match none of
/// the eight expected names are ignored, and an empty child leaves its field null. A repeated child
/// overwrites the earlier value. Export passes Modulus, Exponent, P, Q, DP, DQ, InverseQ and D as
/// {0} to {7}, so the format string must follow that order. Null parts format as empty text.
/// </summary>
public static void RsaImportXml(this RSA rsa, string xml) { RSAParameters parameters = default(RSAParameters); System.Xml.XmlDocument document = new System.Xml.XmlDocument(); document.XmlResolver = null; document.LoadXml(xml); if (document.DocumentElement.Name.Equals(BindingNames.ResourceKeys.bl())) { foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes) { string name = node.Name; if (name == BindingNames.ResourceKeys.bM()) { parameters.Modulus = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bm()) { parameters.Exponent = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bC()) { parameters.P = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bc()) { parameters.Q = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bN()) { parameters.DP = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bn()) { parameters.DQ = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bO()) { parameters.InverseQ = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } else if (name == BindingNames.ResourceKeys.bo()) { parameters.D = string.IsNullOrEmpty(node.InnerText) ? null : Convert.FromBase64String(node.InnerText); } } } else { throw new Exception(BindingNames.ResourceKeys.bP()); } rsa.ImportParameters(parameters); }public static string RsaExportXml(this RSA rsa, bool includePrivateParameters) { RSAParameters parameters = rsa.ExportParameters(includePrivateParameters); return string.Format(BindingNames.ResourceKeys.bp(), parameters.Modulus != null ? Convert.ToBase64String(parameters.Modulus) : null, parameters.Exponent != null ? Convert.ToBase64String(parameters.Exponent) : null, parameters.P != null ? Convert.ToBase64String(parameters.P) : null, parameters.Q != null ? Convert.ToBase64String(parameters.Q) : null, parameters.DP != null ? Convert.ToBase64String(parameters.DP) : null, parameters.DQ != null ? Convert.ToBase64String(parameters.DQ) : null, parameters.InverseQ != null ? Convert.ToBase64String(parameters.InverseQ) : null, parameters.D != null ? Convert.ToBase64String(parameters.D) : null); }
}
}
