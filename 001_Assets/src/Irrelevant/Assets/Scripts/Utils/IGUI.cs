/*
 * Contract for any object that exposes one parameterless OnGUI method returning nothing.
 */
namespace Irrelevant.Assets.Scripts.Utils
{
    public interface IGui
    {
        void OnGUI();
    }
}
