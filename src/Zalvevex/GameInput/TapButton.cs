/*
 * Creates a new tap-input request entity each time a pointer goes down on this UI element.
 */
using UnityEngine;
using Entitas;
using UnityEngine.EventSystems;
using Zenject;

namespace Zalvevex.GameInput
{
    public class TapButton : MonoBehaviour, IPointerDownHandler
    {
        [Inject] readonly Contexts _contexts;

        public void OnPointerDown(PointerEventData eventData)
        {
            _contexts.requests.CreateEntity().isTapInput = true;
        }
    }
}
