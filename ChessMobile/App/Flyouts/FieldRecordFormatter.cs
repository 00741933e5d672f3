/*
 * Turns license fields into one text record. BuildRecord gathers the values into a dictionary
 * keyed by FieldNames and rewrites the two date fields into a fixed format.
 * generateLicenseInfoString then writes one delimited key and value entry per field that is not
 * blank. The class is abstract, so only subclasses reach BuildRecord, and RecordHeader is exposed
 * for them.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace App.Flyouts
{
    internal abstract class FieldRecordFormatter
    {
        public static readonly string RecordHeader = BindingNames.ResourceKeys.CC();

        public string BuildRecord(
             string product
            , string company
            , string email
            , string support
            , string issueDate
            , string expiryDate
            , string note
            , string contact)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add(FieldNames.ProductKey, product);
            dict.Add(FieldNames.CompanyKey, company);
            dict.Add(FieldNames.EmailKey, email);
            dict.Add(FieldNames.SupportKey, support);
            DateTime dtime;
            // A date that DateTime.TryParse cannot read under the current culture, including null
            // or empty text, leaves its key out of the record entirely; the raw text is not
            // written.
            if (DateTime.TryParse(issueDate, out dtime))
            {
                issueDate = dtime.ToString(BindingNames.ResourceKeys.CA());
                dict.Add(FieldNames.IssueDateKey, issueDate);
            }
            if (DateTime.TryParse(expiryDate, out dtime))
            {
                expiryDate = dtime.ToString(BindingNames.ResourceKeys.CA());
                dict.Add(FieldNames.ExpiryDateKey, expiryDate);
            }
            dict.Add(FieldNames.NoteKey, note);
            dict.Add(FieldNames.ContactKey, contact);
            return this.generateLicenseInfoString(dict);
        }

        private string generateLicenseInfoString(Dictionary<string, string> content)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in content)
            {
                // Values that are null, empty or whitespace only produce no entry. The rest are
                // trimmed, so "  abc " is written as "abc" between the delimiters.
                if (!string.IsNullOrEmpty(kv.Value))
                {
                    string value = kv.Value.Trim();
                    if (!string.IsNullOrEmpty(value))
                    {
                        sb.Append(BindingNames.ResourceKeys.Ca() + kv.Key + BindingNames.ResourceKeys.CB() + value + BindingNames.ResourceKeys.Cb());
                    }
                }
            }
            return sb.ToString();
        }
    }
}
