/*
 * Links a Window's open and close events to the ui flag isInitialOfferPopupOpen and to the top
 * bar, hiding the bar while the window is open and showing it again when it closes.
 */
using UnityEngine;
using Zalvevex.Common.GUI;
using Zenject;
using Zalvevex.TopBar;

public class InitialOfferPopupBehaviour : MonoBehaviour
{
    [Inject] readonly Contexts _contexts;
    [Inject] readonly TopBarService _topBarService;

    Window _window;

    void Awake()
    {
        // Expects a Window on the same GameObject, and registers both handlers once, here.
        _window = GetComponent<Window>();
        _window.Opened.Add(OnWindowOpened);
        _window.Closed.Add(OnWindowClosed);
    }

    void OnWindowOpened()
    {
        _contexts.ui.isInitialOfferPopupOpen = true;
        _topBarService.HideTopBar();
    }

    void OnWindowClosed()
    {
        _contexts.ui.isInitialOfferPopupOpen = false;
        _topBarService.ShowTopBar();
    }
}
