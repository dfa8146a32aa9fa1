/*
 * Declares one callback that receives the tapped TapObjectScript.
 */
namespace TelriLin.UnityComponents
{
    public interface ITapObjectListener
    {
        void OnTapObject(TapObjectScript script);
    }
}
