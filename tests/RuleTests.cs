/*
 * Pins the game's numeric rules by calling the word game and Player methods directly: the seconds
 * a word gets, the level tiers, and the achievements for stage time, hard words, score and days as
 * leader. The word game's checks grant at most one tier per call. The quiz and leader-day checks
 * grant every tier reached. The tests trace BaşarıPuanı as it grows across those calls.
 */
using Xunit;

/// <summary>The game's rules: word time, levels and the achievement tiers.</summary>
public class RuleTests : GameTest
{
    WordScramble InWordGame()
    {
        Register();
        return StartWordGame();
    }

    [Fact]
    public void BoostersAddTimeAndHardWordsLoseUpToSevenSeconds()
    {
        var game = InWordGame();
        // Time sets the booster flags and the word position, asks for the next word and returns
        // the seconds shown.
        string Time(bool sekiz, bool beş, bool iki, int pindex = 0, int zor = 0)
        {
            (Player.sekizKat, Player.beşKat, Player.ikiKat, game.pindex, game.zorKelimeSayısı) = (sekiz, beş, iki, pindex, zor);
            game.sıradakiKelime();
            return game.result.textTime.text;
        }
        // A booster replaces the base of 20: sekizKat gives 28, beşKat 25 and ikiKat 23, and the
        // strongest one wins when several are on.
        Assert.Equal("28", Time(true, true, true));
        Assert.Equal("25", Time(false, true, true));
        Assert.Equal("23", Time(false, false, true));
        Assert.Equal("20", Time(false, false, false, 10, 9));
        // Hard words cut time only past pindex 10. Three hard words at pindex 11 give 17, and nine
        // at pindex 12 are capped at seven seconds, giving 13.
        Assert.Equal("17", Time(false, false, false, 11, 3));
        Assert.Equal("13", Time(false, false, false, 12, 9));
        // sekizKat still gives a flat 28 on a hard word.
        Assert.Equal("28", Time(true, false, false, 12, 9));
    }

    [Fact]
    public void LevelFollowsAchievementPoints()
    {
        Register();
        // Tiers start at 500, 1000, 2000, 5000 and 10000 points, and each adds one to a factor
        // that starts at 10, while SeviyeKatsayısı2 stays at 10. "Usta " keeps its trailing space.
        foreach (var (points, name, factor) in new[] { (499, "Acemi", 10), (500, "Çırak", 11), (999, "Çırak", 11), (1000, "Kalfa", 12),
            (1999, "Kalfa", 12), (2000, "Usta ", 13), (5000, "Uzman", 14), (9999, "Uzman", 14), (10000, "Alim", 15) })
        {
            Player.BaşarıPuanı = points;
            Player.SeviyeKontrol();
            Assert.Equal((name, factor, 10), (Player.seviyeText, Player.SeviyeKatsayısı, Player.SeviyeKatsayısı2));
        }
        Do("wait 0.02");
        // The menu's seviyeText follows after a short wait.
        Assert.Equal("Alim", Text("seviyeText"));
    }

    [Fact]
    public void StageTimeGivesTheEasyThenTheHardAchievementOneACall()
    {
        var game = InWordGame();
        game.oyunSüresi = 11;
        // 11 seconds is too slow for the 4x4 easy tier; 5 seconds qualifies and adds 10.
        game.başarıKontrol();
        Assert.False(Player.dörtKolay);
        game.oyunSüresi = 5;
        game.başarıKontrol();
        Assert.Equal((true, false, 10), (Player.dörtKolay, Player.dörtZor, Player.BaşarıPuanı));
        game.oyunSüresi = 6;
        // The hard tier also needs 5 seconds and is granted on a later call than the easy one. It
        // adds 50, taking 10 to 60.
        game.başarıKontrol();
        Assert.False(Player.dörtZor);
        game.oyunSüresi = 5;
        game.başarıKontrol();
        Assert.Equal((true, 60, "4x4 (Zor)"), (Player.dörtZor, Player.BaşarıPuanı, Player.currentBaşarı));
        game.bölümNo = 5;
        game.oyunSüresi = 20;
        game.başarıKontrol();
        // At bölümNo 5 a 20-second stage earns beşKolay, adding 20 to reach 80.
        Assert.Equal((true, false, 80), (Player.beşKolay, Player.beşZor, Player.BaşarıPuanı));
    }

    [Fact]
    public void HardWordTiersUnlockOneACallInOrder()
    {
        var game = InWordGame();
        game.zorKelimeSayısı = 5;
        // Five hard words unlock zor1 (100 points). The next two calls add zor2 and zor3 for 500
        // more, but five words are not enough for zor4.
        game.başarıKontrol2();
        Assert.Equal((true, false, 100), (Player.zor1, Player.zor2, Player.BaşarıPuanı));
        game.başarıKontrol2();
        game.başarıKontrol2();
        Assert.Equal((true, true, false), (Player.zor2, Player.zor3, Player.zor4));
        Assert.Equal(("son bölüm x 5", 600), (Player.currentBaşarı, Player.BaşarıPuanı));
        game.başarıKontrol2();
        Assert.False(Player.zor4);
    }

    [Fact]
    public void WordGameScoreGivesOneTierAGameAndTheQuizEveryTierReached()
    {
        InWordGame();
        Player.puan = 60000;
        Player.başarıPuanKontrol();
        // The second call adds nothing because only one score tier per game is allowed. Clearing
        // puanBaşarıAlındı lets the next tier, 2.000 PUAN, add 20.
        Player.başarıPuanKontrol();
        Assert.Equal((true, false, 10), (Player.puanOnbin, Player.puan20bin, Player.BaşarıPuanı));
        Player.puanBaşarıAlındı = false;
        Player.başarıPuanKontrol();
        Assert.Equal(("2.000 PUAN", 30), (Player.currentBaşarı, Player.BaşarıPuanı));

        Do("click WordScramble LoadScene", "wait 0.1");
        Player.puan = 60000;
        var soal = Script<Soal>();
        // The quiz check at 60000 unlocks 30bin and 50bin together, adds 70 and names the higher
        // tier.
        soal.puanBaşarıCheck();
        Assert.Equal((true, true, false), (Player.puan30bin, Player.puan50bin, Player.puan80bin));
        // The quiz's 10.000 tier shares its flag with the word game's 2.000 tier, taken above.
        Assert.Equal(("50.000   PUAN", 100), (soal.başarıText.text, Player.BaşarıPuanı));
    }

    [Fact]
    public void LeaderDaysUnlockEveryTierReached()
    {
        Register();
        Player.günBir = 5;
        // günBir 5 unlocks the 1, 3 and 5 day tiers at once, 900 points in all; a repeat call adds
        // nothing.
        Script<OyunPanelManager>().günBaşarı();
        Assert.Equal((true, true, true, false), (Player.gün1, Player.gün3, Player.gün5, Player.gün10));
        Assert.Equal((900, 3, "LİDER-5"), (Player.BaşarıPuanı, Player.bitenGünBaşarı, Script<Soal>().başarıText.text));
        Script<OyunPanelManager>().günBaşarı();
        Assert.Equal(900, Player.BaşarıPuanı);
    }
}
