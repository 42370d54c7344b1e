// The host's part, as Unity would play it: starts the server stand-in on a data folder, adds GameMain as the
// first scene would, then performs each action and prints the screen after it.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Galletor.Hunter;
using Galletor.Hunter.Controller.Recharge;
using Galletor.Hunter.Controller.Shop;
using Galletor.Hunter.Framework.Net;

// An argument with a colon is an action, so the first argument names the data folder only when it
// has no colon; otherwise the sample folder is used.
var folder = args.Length > 0 && !args[0].Contains(':') ? args[0] : "example/data";
HTTP.ServerUrl = new GameServer(folder).Url;
// Adding GameMain runs its Awake, which logs in; the stub coroutine runs to its end at once, so
// the data is loaded before any action.
new GameObject("GameMain").AddComponent<GameMain>();
foreach (var action in args.Where(arg => arg != folder))
{
    // Kinds: shop:Type[:SubType], recharge, or anything else as a click on the button named
    // part[1], where an optional 1-based part[2] picks among buttons of the same name in screen
    // order.
    var part = action.Split(':');
    if (part[0] == "shop")
        ShopController.Instance.InitShop(Enum.Parse<ShopController.ShopType>(part[1]),
            part.Length > 2 ? Enum.Parse<ShopController.SubNormalShopType>(part[2]) : ShopController.SubNormalShopType.Normal);
    else if (part[0] == "recharge")
        RechargeController.Instance.Init();
    else
    {
        var button = Screen(GameObject.Scene, "").SelectMany(shown => shown.go.GetComponents<Button>())
            .Where(found => found.gameObject.name == part[1]).ElementAt(part.Length > 2 ? int.Parse(part[2]) - 1 : 0);
        // A button that is not interactable, such as the selected shop tab, is not clicked.
        if (button.interactable)
            button.onClick.Invoke();
    }
    Console.WriteLine("> " + action);
    foreach (var (go, indent) in Screen(GameObject.Scene, ""))
        Console.WriteLine(indent + go.name + string.Concat(go.GetComponents<Component>().Select(Describe)));
}

// The active GameObjects, depth first.
static IEnumerable<(GameObject go, string indent)> Screen(Transform parent, string indent)
{
    for (int i = 0; i < parent.childCount; i++)
    {
        var go = parent.GetChild(i).gameObject;
        // Skipping an inactive object also hides its whole subtree.
        if (!go.activeSelf)
            continue;
        yield return (go, indent);
        foreach (var child in Screen(go.transform, indent + "  "))
            yield return child;
    }
}

static string Describe(Component component)
{
    switch (component)
    {
        case Text text:
            return " \"" + text.text + "\"";
        case Slider slider:
            return " value=" + slider.value;
        case Image image when image.overrideSprite:
            return " sprite=" + image.overrideSprite.name;
        case Button button:
            return button.interactable ? " [button]" : " [button, not interactable]";
        case AudioSource source when source.isPlaying:
            // Clearing isPlaying makes each sound print only once, after the action that played
            // it.
            source.isPlaying = false;
            return " played " + source.clip.name;
    }
    return "";
}
