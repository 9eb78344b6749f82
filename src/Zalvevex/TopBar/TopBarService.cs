/*
 * Opens or closes the Window on its own GameObject, which must have one.
 */
using UnityEngine;
using Zalvevex.Common.GUI;

namespace Zalvevex.TopBar
{
    public class TopBarService : MonoBehaviour
    {
        public void HideTopBar() => GetComponent<Window>().Close();

        public void ShowTopBar() => GetComponent<Window>().Open();
    }
}
