/*
 * Declares address-book columns as properties that hold no fields of their own. Every getter and
 * setter goes through EntityBase's name-keyed dictionary, and loading from a reader finds these
 * properties by name through reflection.
 */
namespace ValreVio
{
    /// <summary>An address-book entry (view VW_ADRBUCH): firms, testers, installers.</summary>
    public class EVwAdrbuch : EntityBase
    {
        /// <summary>
        /// CallerMemberName supplies the property name as the key, so Get and Set take no name
        /// here. A column loads into a property only when its name after CheckPrefix equals that
        /// property name, ignoring case.
        /// </summary>
        public string Bezeichnung { get => Get<string>(); set => Set(value); }
        public string Anrede { get => Get<string>(); set => Set(value); }
        public string Titel { get => Get<string>(); set => Set(value); }
        public string Vorname { get => Get<string>(); set => Set(value); }
        public string Titelname { get => Get<string>(); set => Set(value); }
        public string Name1 { get => Get<string>(); set => Set(value); }
        public string Name2 { get => Get<string>(); set => Set(value); }
        public string Name3 { get => Get<string>(); set => Set(value); }
        public string Anschrift { get => Get<string>(); set => Set(value); }
        public string Strasse { get => Get<string>(); set => Set(value); }
        public string Hausnr { get => Get<string>(); set => Set(value); }
        public string Plz { get => Get<string>(); set => Set(value); }
        public string Ort { get => Get<string>(); set => Set(value); }
        public string Tel1 { get => Get<string>(); set => Set(value); }
        public string Email { get => Get<string>(); set => Set(value); }
        public string Eintragstyp { get => Get<string>(); set => Set(value); }
    }
}
