using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galletor.Hunter;
using Galletor.Hunter.Framework.Net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The singletons are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the host does, on the example's sample data.
static class Game
{
    public static readonly GameServer Server = new GameServer(Path.Combine(AppContext.BaseDirectory, "data"));

    // Logs in again, which resets the player, the tables and the shop config.
    public static void Start()
    {
        HTTP.ServerUrl = Server.Url;
        new GameObject("GameMain").AddComponent<GameMain>();
    }

    private static IEnumerable<GameObject> Children(Transform parent)
    {
        return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).gameObject);
    }

    public static string Active(Transform parent)
    {
        return string.Join(",", Children(parent).Where(child => child.activeSelf).Select(child => child.name));
    }

    // The texts of the children, such as a goods row's name, price and remaining count.
    public static string Texts(Transform parent)
    {
        return string.Join(" ", Children(parent).SelectMany(child => child.GetComponents<Text>()).Select(text => text.text));
    }

    // The newest root object, such as a dialog just shown.
    public static Transform LastRoot()
    {
        return GameObject.Scene.GetChild(GameObject.Scene.childCount - 1);
    }
}
