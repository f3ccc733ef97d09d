/*
 * Plays the question levels on the Soal script: starting a level, answering right or wrong,
 * running out of time, the plus-five booster and the endless final level. The answers are the four
 * objects tagged Jawaban. JawabanBenar is the right one and JawabanSalah1 to 3 are the others, and
 * clicking one by name answers the question.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests : GameTest
{
    /// <summary>Starts the level shown and waits until its question takes answers.</summary>
    static Soal Begin()
    {
        Do("click Soal SoalBegin");
        Wait(2.2f);
        return Script<Soal>();
    }

    [Fact]
    public void RightAnswerScoresAndEndsTheRoundWithTheNextLevelsPanel()
    {
        Register();
        var soal = Begin();
        var options = GameObject.FindGameObjectsWithTag("Jawaban");
        Assert.Equal(4, options.Length);
        Assert.Equal(new[] { "JawabanBenar", "JawabanSalah1", "JawabanSalah2", "JawabanSalah3" }, options.Select(o => o.name).OrderBy(n => n));
        Assert.NotEqual("", GameObject.FindGameObjectWithTag("GirişClone").GetComponent<Text>().text);
        // With SeviyeKatsayısı at 12, one right answer scores 1200, which is 100 per factor point.
        Player.SeviyeKatsayısı = 12;
        Do("click JawabanBenar");
        Assert.Equal(1200, Player.puan);
        Assert.True(Shown(soal.doğruCevapPanel));
        Assert.Equal(Color.green, GameObject.Find("JawabanBenar").GetComponent<Button>().image.color);
        Assert.True(Player.dörtKolay);
        Assert.Equal("1. TUR", soal.başarıText.text);
        // sadeceJson moves on: level 1 becomes level 2 and the level-2 panel shows.
        Do("click Soal sadeceJson");
        Assert.Equal(2, soal.levelNo);
        Assert.True(Shown(soal.tebrik2Panel) && !Shown(soal.tebrik1Panel));
    }

    [Fact]
    public void WrongAnswerShowsTheRightOneThenGameOverPostsAndSavesTheScore()
    {
        Register();
        var soal = Begin();
        // One right answer at the starting factor of 10 (Acemi) gives the 1000 checked below.
        Do("click JawabanBenar", "click Soal sadeceJson");
        Begin();
        string right = GameObject.Find("JawabanBenar").GetComponent<Text>().text;
        var wrong = GameObject.Find("JawabanSalah2").GetComponent<Button>();
        Do("click JawabanSalah2");
        // The right answer's text is read before the click, because every Jawaban object is gone
        // afterwards.
        Assert.Equal(right, soal.dogruCevapText.text);
        Assert.True(Shown(soal.yanlışCevapPanel));
        Assert.Equal(Color.red, wrong.image.color);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Jawaban"));
        Wait(3);
        Assert.True(Shown(soal.oyunBittiPanel) && !Shown(soal.yanlışCevapPanel));
        // After the game ends, levelNo is back at 1 and puanT holds the best score of 1000, which
        // the menu and the board then show.
        Assert.Equal((1, 1000), (soal.levelNo, Player.puanT));
        Assert.True(Shown(soal.tebrik1Panel));
        LogIn();
        Assert.Equal("1000", Text("text1"));
        Do("click PanelAç Click", "wait 0.1");
        Assert.Equal("1000", Text("Text11"));
    }

    [Fact]
    public void TimeOutAtALaterQuestionOffersTheSecondChance()
    {
        Register();
        var soal = Begin();
        Do("click JawabanBenar", "click Soal sadeceJson");
        Begin();
        Do("click JawabanBenar", "click Soal sadeceJson");
        Player.ikinciŞans = 1;
        // Two right answers bring level 3; letting 13.5 seconds pass without answering runs out
        // its time.
        Wait(13.5f);
        Assert.True(Shown(soal.zamanDolduPanel));
        Assert.True(Shown(soal.ikinciŞansPanel1));
        // With one second chance held, its panel shows the count, and the game-over panel does not
        // follow.
        Assert.Equal("1", soal.ikinciŞansText1.text);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Jawaban"));
        Wait(3.5f);
        Assert.False(Shown(soal.oyunBittiPanel));
    }

    [Fact]
    public void PlusFiveAddsToTheRunningCountdown()
    {
        Register();
        Player.artiBeş = 1;
        var soal = Begin();
        Wait(1.2f);
        Assert.True(Shown(soal.artiBeş));
        float left = soal.timeLimit;
        Do("click Soal artıBeş");
        // The range allows for the frame time spent between reading timeLimit and the click.
        Assert.InRange(soal.timeLimit, left + 4.9f, left + 5);
        Assert.Equal(0, Player.artiBeş);
        Assert.Equal("artiBeş1", soal.artiBeş2.GetComponent<Animation>().played);
    }

    [Fact]
    public void FinalLevelIsEndlessWithFinalAchievements()
    {
        Register();
        // Setting levelNo to 6 before Begin starts the final level.
        Script<Soal>().levelNo = 6;
        var soal = Begin();
        Do("click JawabanBenar");
        // The first right answer here gives FİNAL-1, with finalRekor at 1 and reklamSayaç at 3.
        Assert.Equal("FİNAL-1", soal.başarıText.text);
        Assert.Equal((1, 3), (soal.finalRekor, Player.reklamSayaç));
        Do("click Soal sadeceJson");
        Wait(2.2f);
        // Continuing keeps levelNo at 6 with four fresh answers, so the final level repeats
        // without end.
        Assert.Equal(6, soal.levelNo);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Jawaban").Length);
    }
}
