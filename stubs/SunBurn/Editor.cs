// Stand-in for SunBurn's in-game editor (SynapseGaming.LightingSystem.Editor): the game only
// declares a field of this type. This is not the library's code.
namespace SynapseGaming.LightingSystem.Editor
{
    /// <summary>
    /// The in-game lighting editor. Only used as a field type.
    /// </summary>
    public class LightingSystemEditor
    {
    }
}
