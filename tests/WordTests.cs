/*
 * Plays the word-scramble round through WordScramble: the tiles shown for each word, swapping
 * them, scoring, the end of a ten-word stage, running out of time, the move-limited second round
 * and scene changes. Solve, Tiles and StartWordGame act on the current word. The Wait calls step
 * past the round's delays, such as the two seconds before the next word.
 */
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class WordTests : GameTest
{
    [Fact]
    public void SolvedWordScoresByWholeSecondsLeftThenTheNextWordComes()
    {
        Register();
        Player.SeviyeKatsayısı = 15;
        var game = StartWordGame();
        var word = game.words[game.currentWord];
        var tiles = Tiles(game);
        // The tiles hold the word's letters in a shuffled order that differs from the word itself.
        Assert.Equal(word.word.OrderBy(c => c), tiles.Select(t => t.character).OrderBy(c => c));
        Assert.NotEqual(word.word, new string(tiles.Select(t => t.character).ToArray()));
        Assert.Equal(word.kategori, game.kategorii.text);
        Assert.Equal("20", game.result.textTime.text);
        var bar = game.time.GetComponent<UnityEngine.UI.Slider>();
        // A word starts at 20 seconds on a full green bar.
        Assert.Equal((20, Color.green), (bar.value, bar.image.color));
        Wait(5.5f);
        game.zamandurdur = true;
        Solve(game);
        // 15.4 s left counts as 15: (100 + 10 x 15) x 15 / 10.
        Assert.Equal(375, Player.puan);
        Assert.Equal("+375", game.pop.GetComponent<TextMesh>().text);
        Assert.NotNull(GameObject.Find("Pop(Clone)"));
        Assert.True(Shown(game.image1) && Shown(game.cont));
        Wait(2);
        // Two seconds after solving, a new word is dealt with one tile per letter, and the score
        // pop is gone.
        Assert.NotEqual(word.word, game.words[game.currentWord].word);
        Assert.Equal(game.words[game.currentWord].word.Length, Tiles(game).Length);
        Assert.Null(GameObject.Find("Pop(Clone)"));
    }

    [Fact]
    public void TwoPicksSwapTilesOnScreen()
    {
        Register();
        var game = StartWordGame();
        var tiles = Tiles(game);
        // A swap that does not solve the word.
        int b = new[] { 3, 2, 1 }.First(k => new string(tiles.Select((t, i) => tiles[i == 0 ? k : i == k ? 0 : i].character).ToArray()) != game.words[game.currentWord].word);
        tiles[0].Select();
        tiles[b].Select();
        Wait(2);
        // Tiles(game) then lists the tiles in screen order, with tile 0 and tile b exchanged.
        Assert.Equal(tiles.Select((t, i) => tiles[i == 0 ? b : i == b ? 0 : i]), Tiles(game));
        // Four tiles sit centred at -1.5, -0.5, 0.5 and 1.5 times space.
        Assert.Equal((b - 1.5f) * 100, Mathf.RoundToInt(tiles[0].rectTransform.anchoredPosition.x));
        // For b = 3, tile 0 lands at (3 − 1.5) × 100 = 150 and tile 3 takes slot 0 at −150.
        Assert.Equal(-150, Mathf.RoundToInt(tiles[b].rectTransform.anchoredPosition.x));
        // One swap counts as one move.
        Assert.Equal(1, Player.hamlesayısı);
    }

    [Fact]
    public void TenthWordEndsTheStageWithItsTimeAndAchievement()
    {
        Register();
        var game = StartWordGame();
        // pindex 9 makes the next solved word the tenth, which ends the stage.
        game.pindex = 9;
        Wait(1.5f);
        Solve(game);
        Wait(2);
        Assert.True(Shown(game.başarıPanel) && Shown(game.image10) && !Shown(game.time));
        Assert.StartsWith("Bitirme Süresi: ", game.bölümSüreText.text);
        Assert.True(Player.dörtKolay);
        Wait(1);
        Assert.Equal("4x4 (Kolay)", game.başarıText.text);
        // kesik2 continues into the hard words with the clock back at 20.
        Do("click WordScramble kesik2");
        Wait(1.5f);
        Assert.True(Shown(game.time));
        Assert.Equal("20", game.result.textTime.text);
        Solve(game);
        // The eleventh word counts as one hard word and unlocks zor1.
        Assert.Equal((11, 1), (game.pindex, game.zorKelimeSayısı));
        Assert.True(Player.zor1);
        Wait(1);
        Assert.Equal("New AnimationGiriş", game.sonBaşarıAnim.GetComponent<UnityEngine.Animation>().played);
    }

    [Fact]
    public void TimeOutShowsTheAnswerPostsTheScoreAndTheVideoGivesASecondChance()
    {
        Register();
        var game = StartWordGame();
        Player.puan = 1500;
        string word = game.words[game.currentWord].word;
        Wait(18.5f);
        // By 18.5 seconds the bar has turned red, and three seconds later time is out.
        Assert.Equal(Color.red, game.time.GetComponent<UnityEngine.UI.Slider>().image.color);
        Wait(3);
        Assert.True(Shown(game.sürePanel) && Shown(game.ikinciPanel));
        Assert.Equal((word, "1500"), (game.cevap.text, game.SonPuan.text));
        // Running out posts 1500 as puanT and unlocks the tier labelled 1.000 PUAN.
        Assert.Equal(1500, Player.puanT);
        Assert.True(Player.puanOnbin);
        Wait(1);
        Assert.Equal("1.000 PUAN", game.başarıText.text);
        Do("click VideoGöster OnClick");
        // The video grants one second chance and closes both panels, and a new word follows.
        Assert.Equal(1, Player.ikinciŞans);
        Assert.False(Shown(game.sürePanel) || Shown(game.ikinciPanel));
        Wait(2.1f);
        Assert.NotEqual(word, game.words[game.currentWord].word);
        LogIn();
        Assert.Equal("1500", Text("text1"));
    }

    [Fact]
    public void SecondRoundCountsMovesAndEndsAtTheLimit()
    {
        Register();
        var player = Player;
        var game = StartWordGame();
        // LoadSceneSonOyun goes back to Giriş 4, and the next start opens the move-limited round.
        Do("click WordScramble LoadSceneSonOyun", "wait 0.1");
        Assert.Equal("Giriş 4", Scene);
        game = StartWordGame();
        // The same Player object survives the scene changes.
        Assert.Same(player, Player);
        Assert.True(Shown(game.hamleMain));
        Assert.Equal("", game.kategorii.text);
        // hamleindex swaps reach the move limit, and the time-out panel must not show before the
        // last one.
        for (int i = 0; i < game.hamleindex; i++)
        {
            Assert.False(Shown(game.sürePanel));
            game.Swap(0, 1);
        }
        Do("wait 0.02");
        Assert.True(Shown(game.sürePanel) && !Shown(game.time));
        Assert.Equal("Hamle: 10/ 10", Text("hamle"));
        // The word's timer stops too, so running out of time does not fail the word again.
        Wait(22);
        Assert.False(Shown(game.ikinciPanel));
        Do("click VideoGöster OnClick");
        Wait(4);
        // After the video a timer runs again and reads 19 four seconds later.
        Assert.Equal("19", game.result.textTime.text);
        Do("click WordScramble LoadScene", "wait 0.1");
        // LoadScene in this round returns to Giriş 4.
        Assert.Equal("Giriş 4", Scene);
    }

    [Fact]
    public async Task AWordNoShuffleCanChangeComesBackAsItIs()
    {
        // A one-letter word cannot be shuffled into anything different, so GetString must return
        // it as it is. WhenAny fails the test if that takes more than two seconds.
        var shuffle = Task.Run(() => new Word { word = "O" }.GetString());
        Assert.Same(shuffle, await Task.WhenAny(shuffle, Task.Delay(2000)));
        Assert.Equal("O", await shuffle);
    }

    [Fact]
    public void StageScoreCarriesIntoTheNextScene()
    {
        Register();
        var game = StartWordGame();
        Wait(1.5f);
        Solve(game);
        int puan = Player.puan;
        Assert.True(puan > 0);
        // Pointing NextScene at dörtlü reloads the same round, so the score can be checked across
        // the load.
        game.NextScene = "dörtlü";
        Do("click WordScramble LoadScene", "wait 0.1");
        Solve(Script<WordScramble>());
        Assert.True(Player.puan > puan);
    }
}
