// Does Unity's part: builds what the Init scene holds and runs the player loop, with the console as screen and input.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class HostProgram
{
    static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        Console.InputEncoding = Encoding.UTF8;
        bool examples = args.Length > 0 && args[0] == SpringGUI.ExampleScene.Name;
        SceneManager.sceneBuilder = examples ? scene => SpringGUI.ExampleScene.Build() : BuildScene;
        SceneManager.sceneBuilder("Init");
        Console.WriteLine(ScreenConsole.Help);
        ScreenConsole.Run(Console.In, Console.Out, Console.IsInputRedirected);
    }

    /// <summary>The account server stand-in's port on this machine.</summary>
    public static string accountPort = "8989";

    /// <summary>
    /// The Init scene. Each object is filled in while inactive, as a scene's saved fields are set
    /// before Awake.
    /// </summary>
    public static void BuildScene(string name)
    {
        GameObject canvas = new GameObject("GameCenter");
        canvas.SetActive(false);
        GameObject loading = new GameObject("Loading");
        loading.transform.SetParent(canvas.transform, false);
        canvas.AddComponent<AssetsLoadScript>();
        canvas.AddComponent<GameCenter>();
        canvas.SetActive(true);
        new GameObject("TickManage").AddComponent<TickManage>();
        new GameObject("PopupUIManage").AddComponent<PopupUIManage>();
        GameObject http = new GameObject("HttpManage");
        http.SetActive(false);
        // The account server stand-in on this machine.
        HttpManage httpManage = http.AddComponent<HttpManage>();
        httpManage.ipAddress = HttpManage.AddressEnum.thisMachine;
        httpManage.port = accountPort;
        http.SetActive(true);
        new GameObject("GameStart").AddComponent<GameStart>();
    }
}
