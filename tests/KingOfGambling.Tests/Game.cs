using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

// The scene and the managers' `i` are static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// mainScene as the host builds it, driven by the host's commands in simulated time, with its own save folder
// and the proxy pointed at a stand-in server, or at a closed port for a device without internet.
public sealed class Game : IDisposable
{
    public readonly string SaveFolder = Directory.CreateTempSubdirectory("kog-save").FullName;
    public readonly StringWriter Output = new StringWriter();
    public readonly StringWriter Errors = new StringWriter();

    public Game(GameServer server = null)
    {
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", SaveFolder);
        var proxy = new WebProxy(server?.Url ?? "http://127.0.0.1:" + GameServer.FreePort());
        HttpClient.DefaultProxy = proxy;
        WebRequest.DefaultWebProxy = proxy;
        Console.SetOut(Output);
        Console.SetError(Errors);
    }

    public string SaveFile => Path.Combine(SaveFolder, "KingOfGambling", "save.evl");

    public Game Start()
    {
        MainScene.Register();
        Engine.Start("mainScene");
        return this;
    }

    // A player who has run the game before, offline: the save of an earlier run, then PlayOffline.
    public static Game Returning(int coins, float exp = 0)
    {
        var game = new Game();
        Directory.CreateDirectory(Path.GetDirectoryName(game.SaveFile));
        File.WriteAllText(game.SaveFile, "{\"iloscUruchomienGry\":1,\"coinsy\":" + coins + ",\"iloscKlikniecDoZdobyciaCoina\":200," +
            "\"exp\":" + exp + ",\"expDoKolejnegoLvl\":250,\"lvl\":1,\"nickGracza\":\"Tester\",\"idWybranegoAvataru\":47}");
        game.Start();
        Xunit.Assert.True(game.WaitFor(() => LoadingScript.i.NoInternetConnectionContainer.activeSelf, 5));
        game.Run("LoadingScript.PlayOffline");
        Xunit.Assert.True(game.WaitFor(() => GameManager.i.loadingScreenMinal, 5));
        return game;
    }

    // A first run: starts the game and gives the sign-in gate a nick; loading then goes on as far as it can.
    public Game Register(string nick)
    {
        Start();
        Xunit.Assert.True(WaitFor(() => GameManager.i.setNickNameContainer.activeSelf, 3));
        Run("type GameManager.setNickNameInputField " + nick, "GameManager.ZarejestrujNaTenNick");
        return this;
    }

    // The first run online, loaded to the end.
    public Game SignIn(string nick)
    {
        Register(nick);
        Xunit.Assert.True(WaitFor(() => GameManager.i.loadingScreenMinal, 15));
        return this;
    }

    public void Run(params string[] commands)
    {
        foreach (var command in commands)
            Program.Execute(command, Output);
    }

    public void Wait(float seconds) => Run("wait " + seconds.ToString(CultureInfo.InvariantCulture));

    // Runs frames until the condition holds, at most that much game time.
    public bool WaitFor(Func<bool> condition, float seconds)
    {
        for (float waited = 0; !condition() && waited < seconds; waited += Program.FrameTime)
            Engine.Frame(Program.FrameTime);
        return condition();
    }

    public static T Find<T>() => Engine.sceneObjects.Select(o => o.GetComponent<T>()).First(c => c != null);

    // The fading messages now on screen.
    public static string[] Messages => Engine.sceneObjects.Where(o => o.activeInHierarchy)
        .Select(o => o.GetComponent<InformationScript>()?.mojTekst).Where(t => t != null).ToArray();

    public void Dispose() => Directory.Delete(SaveFolder, true);
}

// The stand-in game server, started on a free loopback port with a copy of its data.
public sealed class GameServer : IDisposable
{
    public readonly string Data = Directory.CreateTempSubdirectory("kog-www").FullName;
    public readonly string Url = "http://127.0.0.1:" + FreePort();
    readonly Process process;
    readonly List<string> requests = new List<string>();

    public GameServer()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "KingOfGambling.slnx")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        var www = Path.Combine(root, "stubs", "GameServer", "www");
        foreach (var file in Directory.GetFiles(www, "*", SearchOption.AllDirectories))
        {
            var copy = Path.Combine(Data, Path.GetRelativePath(www, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        var configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;
        var server = Path.Combine(root, "stubs", "GameServer", "bin", configuration, "net10.0", "GameServer.dll");
        process = Process.Start(new ProcessStartInfo("dotnet", new[] { server, "--urls", Url, Data }) { RedirectStandardOutput = true });
        var listening = new ManualResetEventSlim();
        process.OutputDataReceived += (sender, line) =>
        {
            if (line.Data == null)
                return;
            if (line.Data.Contains("Now listening on"))
                listening.Set();
            lock (requests)
                requests.Add(line.Data);
        };
        process.BeginOutputReadLine();
        Xunit.Assert.True(listening.Wait(TimeSpan.FromSeconds(30)), "the stand-in server did not start");
    }

    public string this[string file]
    {
        get => File.ReadAllText(Path.Combine(Data, file));
        set => File.WriteAllText(Path.Combine(Data, file), value);
    }

    // Whether the server printed a request line that starts so; its output may come a moment after the answer.
    public bool Received(string request)
    {
        for (var deadline = DateTime.Now.AddSeconds(5); DateTime.Now < deadline; Thread.Sleep(20))
        {
            if (Count(request) > 0)
                return true;
        }
        return false;
    }

    // How many request lines the server has printed so far that start so.
    public int Count(string request)
    {
        lock (requests)
            return requests.Count(r => r.StartsWith(request));
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        process.Kill(true);
        process.WaitForExit();
        Directory.Delete(Data, true);
    }
}
