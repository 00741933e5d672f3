namespace App.Flyouts
{
    /// <summary>
    /// The licence fields EncryptedResponseReader.ParseResponse reads, kept as the text it is
    /// given; nothing here parses or compares the dates.
    /// </summary>
    internal class FieldRecord
    {
        /// <summary>
        /// Each property is null until its setter is called. Setters store the text exactly as
        /// given, so null or empty values are kept as they are.
        /// </summary>
        public string Product { get; private set; }
        public string Version { get; private set; }
        public string Email { get; private set; }
        public string Support { get; private set; }
        public string IssueDate { get; private set; }
        public string ExpiryDate { get; private set; }
        public string Note { get; private set; }
        public string Contact { get; private set; }
        public string Language { get; private set; }
        public string Country { get; private set; }

        /// <summary>
        /// These setters are the only way to write the fields. A later call replaces the earlier
        /// value.
        /// </summary>
        public void SetProduct(string value) { Product = value; }
        public void SetVersion(string value) { Version = value; }
        public void SetEmail(string value) { Email = value; }
        public void SetSupport(string value) { Support = value; }
        public void SetIssueDate(string value) { IssueDate = value; }
        public void SetExpiryDate(string value) { ExpiryDate = value; }
        public void SetNote(string value) { Note = value; }
        public void SetContact(string value) { Contact = value; }
        public void SetLanguage(string value) { Language = value; }
        public void SetCountry(string value) { Country = value; }
    }
}
