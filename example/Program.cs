// The host's part: builds the scene's objects, then runs frames and prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zalvevex;
using Zalvevex.Common;
using Zalvevex.Common.GUI;
using Zalvevex.GameInput;
using Zalvevex.InitialOffer;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Purchases;
using Zalvevex.TopBar;
using Zenject;

public static class Program
{
    /// <summary>
    /// Each tick advances the scene by one thirtieth of a second, about 0.0333 s. The wait command
    /// turns seconds into a count of these frames.
    /// </summary>
    const float FrameTime = 1f / 30;

    /// <summary>
    /// Creates a fresh GameObject with the given name and attaches T to it. Click later finds
    /// buttons by this object name, and Print writes it before each window's state.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// Print reads the Text on every Window, so a Text is attached here. Without it,
    /// GetComponent&lt;Text&gt;() would return null and Print would fail on its .text.
    /// </summary>
    static Window AddWindow(string name)
    {
        var window = Add<Window>(name);
        window.gameObject.AddComponent<Text>();
        return window;
    }

    /// <summary>
    /// Creates the scene's objects and assets; the SceneContext installs and injects them.
    /// </summary>
    public static SceneContext Build()
    {
        Add<ShowTransparentEffect>("camera");
        // The object stays inactive while the initializer is attached. Unity runs Awake and
        // OnEnable only once the object becomes active, so the component sees android_appId
        // already set.
        var appodeal = new GameObject("appodeal");
        appodeal.SetActive(false);
        appodeal.AddComponent<AppodealEarlyInitializer>().android_appId = "example-android-app-key";
        appodeal.SetActive(true);

        var topBar = AddWindow("top-bar");
        var topBarService = topBar.gameObject.AddComponent<TopBarService>();
        // The top bar's CurrencyView gets the same Text that Print shows in brackets after
        // "top-bar".
        topBar.gameObject.AddComponent<CurrencyView>().text = topBar.GetComponent<Text>();

        var popup = AddWindow("popup");
        popup.gameObject.AddComponent<InitialOfferPopupBehaviour>();
        // The close button sits on its own object named "close", which is the name the `click
        // close` command matches. Invoking it closes the popup window.
        Add<Button>("close").onClick.AddListener(popup.Close);

        // The reminder window holds its own Counter and Button. The reminder behaviour is linked
        // to both, to its window and to the popup, so `click offer` ends in OnClick.
        var reminder = AddWindow("offer");
        reminder.gameObject.AddComponent<RectTransform>();
        reminder.gameObject.AddComponent<Counter>().text = reminder.GetComponent<Text>();
        var offer = reminder.gameObject.AddComponent<InitialOfferReminderBehaviour>();
        offer.counter = reminder.GetComponent<Counter>();
        offer.window = reminder;
        offer.button = reminder.gameObject.AddComponent<Button>();
        offer.popup = popup;
        offer.button.onClick.AddListener(offer.OnClick);

        // The object named "open-offer" is handed the reminder behaviour through its _offer field.
        Add<OpenInitialOfferWindowBehaviour>("open-offer")._offer = offer;

        Add<TapButton>("tap");
        Add<GameController>("game");

        // The initial offer is priced in an in-app currency with the product id "initial_offer".
        // Its duration of 1440 minutes is 24 hours.
        var inAppCurrency = ScriptableObject.CreateInstance<InAppCurrency>();
        inAppCurrency.productId = "initial_offer";
        var offerItem = ScriptableObject.CreateInstance<InitialOfferShopItem>();
        offerItem.price.currency = inAppCurrency;
        offerItem.durationMinutes = 1440;
        // The currency config sets 100 starting coins, a 1.5 coin multiplier and 20 as the
        // minCoinsForAdDouble value.
        var currencyInstaller = ScriptableObject.CreateInstance<CurrencyInstaller>();
        currencyInstaller.currencyConfig = ScriptableObject.CreateInstance<CurrencyConfig>();
        currencyInstaller.currencyConfig.coinsMultiplierItem = ScriptableObject.CreateInstance<CoinsMultiplierItem>();
        currencyInstaller.currencyConfig.coinsMultiplierItem.multiplier = 1.5f;
        currencyInstaller.currencyConfig.startingCoinsAmount = 100;
        currencyInstaller.currencyConfig.minCoinsForAdDouble = 20;

        var scene = new GameObject("scene-context");
        // The scene context stays inactive while its installers are attached. Its Awake cannot run
        // until activation at the end of Build, when both installer lists are filled.
        scene.SetActive(false);
        var installer = scene.AddComponent<GameInstaller>();
        installer.topBarService = topBarService;
        installer.initialOfferShopItem = offerItem;
        installer.dailyAdShopItem = ScriptableObject.CreateInstance<DailyAdCurrencyShopItem>();
        installer.achievementConfig = ScriptableObject.CreateInstance<AchievementConfig>();
        installer.leaderboardConfig = ScriptableObject.CreateInstance<LeaderboardConfig>();
        var context = scene.AddComponent<SceneContext>();
        context.Installers.Add(installer);
        context.ScriptableObjectInstallers.Add(currencyInstaller);
        scene.SetActive(true);
        return context;
    }

    static void Main()
    {
        Build();
        // One frame is ticked before the first Print, so the first screen shown is already a
        // processed frame.
        EngineLoop.Tick(FrameTime);
        Print();
        string line;
        // Commands are read until quit or end of input; Console.ReadLine returns null at end of
        // input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            // RemoveEmptyEntries keeps repeated spaces from producing empty words. An empty line
            // gives no words, a null command, and so the usage message.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var command = words.FirstOrDefault();
            if (command == "quit")
            {
                return;
            }
            if (command == "tap" && words.Length == 1)
            {
                // A tap is simulated as a pointer-down on the TapButton found in the scene,
                // followed by one frame.
                UnityEngine.Object.FindObjectOfType<TapButton>().OnPointerDown(new PointerEventData());
                EngineLoop.Tick(FrameTime);
            }
            else if (command == "click" && words.Length == 2)
            {
                Click(words[1]);
                EngineLoop.Tick(FrameTime);
            }
            else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
            {
                // The frame count is the rounded value of seconds over frame time: wait 1 gives 30
                // frames, and wait 0.01 gives round(0.3) = 0, so nothing ticks but Print still
                // runs.
                for (var frames = (int) Math.Round(seconds / FrameTime); frames > 0; frames--)
                {
                    // Sleeping one frame time per tick keeps wall-clock time moving in step with
                    // the ticked time.
                    Thread.Sleep(TimeSpan.FromSeconds(FrameTime));
                    EngineLoop.Tick(FrameTime);
                }
            }
            else
            {
                Console.WriteLine("usage: tap | click NAME (close, offer, open-offer) | wait SECONDS | quit");
                // After the usage message, continue skips Print because nothing changed.
                continue;
            }
            Print();
        }
    }

    public static void Click(string name)
    {
        // With false, FindObjectsOfType skips inactive objects, so only buttons on active objects
        // are found. The first one whose object name matches wins.
        var button = UnityEngine.Object.FindObjectsOfType<Button>(false).FirstOrDefault(b => b.gameObject.name == name);
        if (button == null || !button.interactable)
        {
            Console.WriteLine("no button '" + name + "' on screen");
            return;
        }
        button.onClick.Invoke();
    }

    static void Print()
    {
        // Passing true includes inactive windows, so closed windows are listed as "closed" instead
        // of being left out.
        foreach (var window in UnityEngine.Object.FindObjectsOfType<Window>(true))
        {
            var text = window.GetComponent<Text>().text;
            Console.WriteLine(window.gameObject.name + ": " + (window.gameObject.activeSelf ? "open" : "closed") + (string.IsNullOrEmpty(text) ? "" : " [" + text + "]"));
        }
        // Reads the single Player entity from the shared core context. Its position and
        // movementDirection components must exist, or the getters fail.
        var player = Contexts.sharedInstance.core.playerEntity;
        Console.WriteLine("player: at " + player.position.value + ", heading " + player.movementDirection.value);
        Console.WriteLine();
    }
}
