using System;
using System.IO;
using System.Linq;
using GameSparks.Core;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as the example does, with a fresh save folder and server data.</summary>
public abstract class GameTest : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "wordgame-test-" + Guid.NewGuid());
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Application.persistentDataPath = folder;
        GS.latestVersion = 1;
        GS.clock = null;
        Console.SetOut(output);
        Host.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Directory.Delete(folder, true);
        Assert.Empty(Engine.Errors);
    }

    /// <summary>What the game has printed so far.</summary>
    protected string Output => output.ToString();

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands) Host.Do(command);
    }

    protected static void Wait(float seconds) => Host.Wait(seconds);

    /// <summary>A new start of the program on the same save folder.</summary>
    protected static void Restart() => Host.Start();

    protected static RegisterPlayer Player => GameObject.FindGameObjectWithTag("GameController").GetComponent<RegisterPlayer>();

    protected static T Script<T>() where T : Component => UnityEngine.Object.FindObjectOfType<T>();

    protected static bool Shown(GameObject panel) => panel.activeInHierarchy;

    protected static string Text(string name) => Host.Object(name).GetComponent<Text>().text;

    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    /// <summary>Signs up on a first start and waits for the menu.</summary>
    protected static void Register(string name = "ali", string password = "1234")
    {
        Do("click GameController GirişButton", "type userNameInput " + name, "type displayNameInput " + name,
            "type passwordInput " + password, "click GameController RegisterPlayerButton");
        Wait(2.5f);
    }

    /// <summary>Signs in with the saved name at a new start and waits for the menu.</summary>
    protected static void LogIn()
    {
        Restart();
        Do("click GameController GirişButton");
        Wait(2.5f);
    }

    /// <summary>Posts a score for whoever is signed in, as the quiz does at game over.</summary>
    protected static void PostScore(int puan)
    {
        Player.puan = puan;
        Script<Soal>().puanGönder();
        Do("wait 0.1");
    }

    /// <summary>Buys all three boosters and enters the word game.</summary>
    protected static WordScramble StartWordGame()
    {
        Do("click ödülManager artiSekizAl", "click ödülManager artiBeşAl", "click ödülManager artiÜçAl", "click OyunaBaşla2 click");
        Do("wait 0.1");
        return Script<WordScramble>();
    }

    /// <summary>Puts the tiles of the current word in order by picking two tiles at a time, as slowly as a
    /// player: each swap is checked 0.2 s later.</summary>
    protected static void Solve(WordScramble game)
    {
        string word = game.words[game.currentWord].word;
        for (int i = 0; i < word.Length; i++)
        {
            var tiles = Tiles(game);
            int j = Enumerable.Range(i, word.Length - i).First(k => tiles[k].character == word[i]);
            if (j == i) continue;
            tiles[i].Select();
            tiles[j].Select();
            Wait(0.3f);
        }
    }

    protected static CharObject[] Tiles(WordScramble game) =>
        game.container.Cast<Transform>().Select(t => t.GetComponent<CharObject>()).Where(c => c).OrderBy(c => c.index).ToArray();
}
