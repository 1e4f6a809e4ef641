// Replacement for the maker's library type PWLib.Config.Setting<T>: written from its callers in this program.
namespace PWLib.Config
{
    /// <summary>One value of a SettingsGroup.</summary>
    public class Setting<T>
    {
        public Setting(T defaultValue)
        {
            Value = defaultValue;
        }

        public T Value { get; set; }
    }
}
