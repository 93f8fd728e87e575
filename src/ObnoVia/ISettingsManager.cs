namespace ObnoVia
{
    public interface ISettingsManager
    {
        void LoadSettingsFromConfigFile(Settings settings);
        void SaveSettingsInConfigFile(Settings settings);
    }
}
