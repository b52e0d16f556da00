using System.Globalization;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part: the controller on its GameObject, as a game's scene puts it there,
// and answers sent by callback name, as the Java side's UnitySendMessage sends them.
static class Host
{
    /// <summary>
    /// Each test class calls this. The controller and the wrappers' state are static and shared, so
    /// tests run one at a time.
    /// </summary>
    public static void Start()
    {
        // A device whose locale keeps the Thai Buddhist calendar: the dates to and from the Java side stay Gregorian.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("th-TH");
        // Only one controller: a second object with the same name would make the lookup by name
        // ambiguous.
        if (GameObject.Find("HSPUnityPluginController") == null)
        {
            new GameObject("HSPUnityPluginController").AddComponent<HSPUnityPluginController>();
        }
    }

    // Registers a callback as the wrappers do, for the components that have no wrapper here.
    public static int Register(object callback)
    {
        int handlerNum = HSPUnityPluginController.getHandlerNum();
        // Uses the controller's own map, so answers sent by Send find this callback.
        HSPUnityPluginController.sHandlerMap.Add(handlerNum, callback);
        return handlerNum;
    }

    public static void Send(string callback, string res)
    {
        // The object name must match the one Start created, or the message reaches nothing.
        com.unity3d.player.UnityPlayer.UnitySendMessage("HSPUnityPluginController", callback, res);
    }

    // Registers the callback and sends it its answer: the handler number, then the tokens.
    public static void Answer(object callback, string name, string tokens)
    {
        // "handler|tokens", e.g. "7|2|81|82|0".
        Send(name, Register(callback) + "|" + tokens);
    }
}
