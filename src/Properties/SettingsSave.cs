using System.Configuration;

namespace BELRINIX.Properties {
    /// <summary>
    /// Mono's Save writes an empty value for each setting that still holds its default, and the
    /// next start reads that empty value instead of the default: every settings class sets all
    /// its values before it saves.
    /// </summary>
    internal static class SettingsSave {
        internal static void setAll(ApplicationSettingsBase settings) {
            foreach (SettingsProperty property in settings.Properties) {
                settings[property.Name] = settings[property.Name];
            }
        }
    }

    internal sealed partial class BELRINIXSettings {
        public override void Save() {
            SettingsSave.setAll(this);
            base.Save();
        }
    }

    internal sealed partial class Log {
        public override void Save() {
            SettingsSave.setAll(this);
            base.Save();
        }
    }

    internal sealed partial class MiscSet {
        public override void Save() {
            SettingsSave.setAll(this);
            base.Save();
        }
    }

    internal sealed partial class Reflector {
        public override void Save() {
            SettingsSave.setAll(this);
            base.Save();
        }
    }
}
