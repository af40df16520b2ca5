/*
 * Adds two user-scoped settings to the Settings class, each read and written through the base
 * settings indexer under its own name. Until a value is saved, the window's position defaults to
 * 0,0 and its size to 450 by 580.
 */
namespace PDF.View.Properties {

    /// <summary>Place and size of the defect list window (FormMaengelliste).</summary>
    internal sealed partial class Settings {

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point MangelLocation {
            get {
                return ((global::System.Drawing.Point)(this["MangelLocation"]));
            }
            set {
                this["MangelLocation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("450, 580")]
        public global::System.Drawing.Size MangelSize {
            get {
                return ((global::System.Drawing.Size)(this["MangelSize"]));
            }
            set {
                this["MangelSize"] = value;
            }
        }
    }
}
