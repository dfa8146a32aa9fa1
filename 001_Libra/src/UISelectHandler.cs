/*
 * Contract for click-driven selectable items: join a dispatcher and apply a selected state.
 */
using UnityEngine.EventSystems;

public interface UISelectHandler : IPointerClickHandler
{
    void RegisterDispatcher(UISelectDispatcher dispatcher);
    void SetSelect(bool isSelect);
}
