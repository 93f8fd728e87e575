/*
 * Builds the Duo tracking system: settings are loaded through the Duo settings manager first, then
 * combined with new callback, drawing and mouse managers.
 */
using Utils;

namespace ObnoVia
{
    public class DuoFactory : IAbstractFactory
    {
        public ISystem CreateSystem()
        {
            Settings settings = new Settings(new DuoSettingsManager());
            settings.Load();

            return new DuoSystem(new DuoCallbackManager(), new DuoDrawingManager(), new MouseManager(new MouseInput1(), new globalMouseHook1(), true, true, 1), settings);
        }

    }
}
