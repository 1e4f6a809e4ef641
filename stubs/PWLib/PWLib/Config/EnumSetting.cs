// Replacement for the maker's library type PWLib.Config.EnumSetting<T>: written from its callers in this program.
namespace PWLib.Config
{
    /// <summary>An enum value of a SettingsGroup, stored in the file through a text map.</summary>
    public class EnumSetting<T> : Setting<T>
    {
        public EnumSetting(T defaultValue) : base(defaultValue)
        {
        }
    }
}
