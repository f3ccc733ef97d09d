/*
 * Exercises the main menu: panels and their animations, the sound toggle, ads and quit, the
 * welcome line with best score, ranks and daily stars, yesterday's leader, the scrolling ticker,
 * leaderboard rows, achievement markers, the update panel and the interstitial counter.
 * Server-backed values come from scores sent through PostScore and from GS. Its clock can be set
 * back a day and reset to null to act across a day boundary, and its latestVersion decides the
 * update panel.
 */
using System;
using GameSparks.Core;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PanelsOpenAndCloseAndClipsPlay()
    {
        Do("click GameController nasılOynanır");
        Assert.True(Shown(Player.nasılPanel));
        Do("click GameController kapatnasılOynanır", "click GameController enİyiler");
        Assert.False(Shown(Player.nasılPanel));
        Assert.True(Shown(Player.eniyiPanel));
        Do("click GameController kapatenİyiler", "click GameController GirişButton", "click GameController KapatKayıt");
        Assert.False(Shown(Player.eniyiPanel));
        Assert.False(Shown(Player.kayıtPanel));
        // The panel is opened by hand so that PanelKapa has something visible to close.
        var kapat = Script<PanelKapat>();
        kapat.pnl.SetActive(true);
        Do("click PanelKapat PanelKapa");
        Assert.False(Shown(kapat.pnl));
        Do("click playAnim Click", "click playAnimKapa Click");
        // Each clip is checked by name through the played value on its Animation component.
        Assert.Equal("Açıl", Script<playAnim>().animObje1.GetComponent<Animation>().played);
        Assert.Equal("Kapan", Script<playAnimKapa>().animObje2.GetComponent<Animation>().played);
        Assert.Equal("Açıl", Script<playAnimStart>().animObje1.GetComponent<Animation>().played);
        Assert.Equal("anapanel", Player.anaPanel.GetComponent<Animation>().played);
        Register();
        Assert.False(Shown(Player.baglanPanel));
        Do("click GameController AnaMenu");
        Assert.Equal("kel", Scene);
        // Returning to "kel" must leave exactly one object tagged GameController, not a second
        // copy beside the first.
        Assert.Single(GameObject.FindGameObjectsWithTag("GameController"));
        Assert.True(Shown(Player.anaPanel) && !Shown(Player.baglanPanel));
        Do("click GameController GirişButton");
        Wait(2.5f);
        Assert.Equal("Giriş 4", Scene);
        // Logging in from the menu must leave the connection panel and all four giriş panels
        // hidden.
        Assert.False(Shown(Player.baglanPanel) || Shown(Player.giriş1) || Shown(Player.giriş2) || Shown(Player.giriş3) || Shown(Player.giriş4));
    }

    [Fact]
    public void SoundChoiceIsSavedAndRestored()
    {
        var ses = Script<SesiAçKapa>();
        // Sound starts on at volume 1. Each click flips it between 1 and 0, and the restarts show
        // that the choice is kept.
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Shown(ses.ses1));
        Do("click SesiAçKapa Click");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown(ses.ses2));
        Restart();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown(Script<SesiAçKapa>().ses2));
        Do("click SesiAçKapa Click");
        Restart();
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void QuitOpensNoMoreAndTheStoreLinkAndBannerArePrinted()
    {
        Assert.Contains("Banner shown", Output);
        Do("click GameController AnaMenu", "wait 0.1");
        // A phrase is counted as the number of Split pieces minus one: two occurrences split the
        // text into three pieces. Going to AnaMenu removes the banner once and shows it a second
        // time.
        Assert.Equal(2, Output.Split("Banner shown").Length - 1);
        Assert.Equal(1, Output.Split("Banner removed").Length - 1);
        Do("click linkaçStiym OnClick");
        Assert.Contains("OpenURL: https://", Output);
        Do("click OyundanÇık2 Click");
        // The quit click is checked only through Engine.QuitRequested.
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void MenuShowsWelcomeBestRanksAndTheDailyStarsOncePerDay()
    {
        Register("bob");
        PostScore(900);
        // After bob's first posted score, star1 reads 100 and the reward panel shows.
        Assert.Equal(100, Player.star1);
        Assert.True(Shown(Script<OyunPanelManager>().ödülPanel));
        Player.RegisterPlayerButton();
        Register();
        PostScore(500);
        // puanT is set and saved by hand so the login below reads 500 as ali's best.
        Player.puanT = 500;
        Player.SavePuan();
        LogIn();
        Do("wait 0.1");
        Assert.Equal("Hoşgeldin ali", Text("hoşgeldinText"));
        Assert.Equal("500", Text("text1"));
        // With bob at 900 and ali at 500, both text2 and text3 read 2.
        // RankIsZeroWithoutABoardEntry shows text3 dropping to 0 when ali has posted nothing.
        Assert.Equal("2", Text("text2"));
        Assert.Equal("2", Text("text3"));
        Assert.Equal("100", Text("starText"));
        // ali's stars read 100 here, yet the reward panel stays hidden on this login.
        Assert.False(Shown(Script<OyunPanelManager>().ödülPanel));
    }

    [Fact]
    public void RankIsZeroWithoutABoardEntry()
    {
        // Moving GS.clock back a day registers the player on the previous server day.
        GS.clock = DateTime.UtcNow.AddDays(-1);
        Register();
        Do("wait 0.1");
        Assert.Equal("1", Text("text2"));
        Assert.Equal("0", Text("text3"));
    }

    [Fact]
    public void YesterdaysLeaderIsShownAndGetsLider1()
    {
        GS.clock = DateTime.UtcNow.AddDays(-1);
        Do("click GameController GirişButton", "type userNameInput ali", "type passwordInput 1234", "click GameController RegisterPlayerButton", "wait 0.1");
        // Resetting the clock to null returns to the current day, so ali, registered yesterday
        // with no score, is shown as yesterday's leader with 0.
        GS.clock = null;
        Wait(3.5f);
        var menu = Script<OyunPanelManager>();
        Assert.Equal("ali", menu.dünKayİs1.text);
        Assert.Equal("0", menu.dünKayİs2.text);
        Assert.True(Shown(menu.dünTebrik));
        // Leading for one day sets günBir to 1 and unlocks gün1 with its LİDER-1 achievement,
        // worth 100 points.
        Assert.Equal(1, Player.günBir);
        Assert.True(Player.gün1);
        Assert.Equal("LİDER-1", Script<Soal>().başarıText.text);
        Assert.Equal(100, Player.BaşarıPuanı);
        Assert.NotNull(menu.t1.GetComponentInChildren<Kay2>());
        // The Kay2 ticker under t1 is gone after 27 more seconds, and tsbilText then plays Açıl.
        Wait(27);
        Assert.Null(menu.t1.GetComponentInChildren<Kay2>());
        Assert.Equal("Açıl", menu.tsbilText.GetComponent<Animation>().played);
        LogIn();
        Wait(1.2f);
        // A second login on the same day leaves günBir at 1 instead of counting the lead again.
        Assert.Equal(1, Player.günBir);
    }

    [Fact]
    public void TickerShowsTheNewestAchievementThenATip()
    {
        Register();
        Player.currentBaşarı = "1. TUR";
        // başarıMesajKayıt stores the current achievement, so the next kayanYazıı call shows it
        // with the player's name.
        Player.başarıMesajKayıt();
        Do("wait 0.1");
        var menu = Script<OyunPanelManager>();
        menu.kayanYazıı();
        Do("wait 0.1");
        var ticker = menu.t1.GetComponentInChildren<kayanYazı>();
        Assert.Equal("ali", ticker.kayanYazıİsim.text);
        Assert.Equal("1. TUR", ticker.kayanYazıBaşarı.text);
        Assert.Equal("az önce yeni bir başarı elde etti:", ticker.anaText.GetComponent<UnityEngine.UI.Text>().text);
        Wait(17);
        // The achievement ticker is destroyed within 17 seconds; Assert.False on the component
        // relies on Unity's destroyed-object check.
        Assert.False(ticker);
        Assert.Equal("Açıl", menu.tsbilText.GetComponent<Animation>().played);
        menu.kayanYazıı();
        Do("wait 0.1");
        ticker = menu.t1.GetComponentInChildren<kayanYazı>();
        // The next call shows a tip instead, with no name and different text. It lasts longer:
        // still alive at 17 seconds and gone by 21.
        Assert.Equal("", ticker.kayanYazıİsim.text);
        Assert.NotEqual("az önce yeni bir başarı elde etti:", ticker.anaText.GetComponent<UnityEngine.UI.Text>().text);
        Wait(17);
        Assert.True(ticker);
        Wait(4);
        Assert.False(ticker);
    }

    [Fact]
    public void LeaderboardsFillTheRowsAndCountTowardTheInterstitial()
    {
        Register("bob");
        PostScore(900);
        Player.RegisterPlayerButton();
        Register();
        PostScore(500);
        Player.SeviyeKontrol();
        Do("click PanelAç Click", "wait 0.1");
        Assert.Equal("Oyunun En İyileri", Text("başlık"));
        // Rows read the rank, a dot and four spaces, then the name, with the score in the matching
        // Text1x field.
        Assert.Equal("1.    bob", Text("Text1"));
        Assert.Equal("900", Text("Text11"));
        Assert.Equal("2.    ali", Text("Text2"));
        Do("click panelAçBaşarı Click", "wait 0.1");
        Assert.Equal("Başarı Sıralaması", Text("başlık"));
        Assert.Equal("1.    ali", Text("Text1"));
        // The achievement board shows the level name with the points in brackets. Only ali has an
        // entry, so Text2 stays empty.
        Assert.Equal("Acemi (0)", Text("Text11"));
        Assert.Equal("", Text("Text2"));
        Do("click panelAçBugün Click", "wait 0.1");
        Assert.Equal("500", Text("Text12"));
        Do("click PanelAçDün Click", "wait 0.1");
        Assert.Equal("Dünün En İyileri", Text("başlık"));
        // Yesterday's board starts empty here; birOn then fills the first row with bob.
        Assert.Equal("", Text("Text1"));
        Do("click popup birOn", "wait 0.1");
        Assert.Equal("1.    bob", Text("Text1"));
        // Five board openings in this test (PanelAç, panelAçBaşarı, panelAçBugün, PanelAçDün and
        // birOn) leave reklamSayaç at 5.
        Assert.Equal(5, Player.reklamSayaç);
        Script<popup>().panel.SetActive(true);
        Do("click popup OnSelectionChange OnYirmi", "wait 0.1");
        Assert.False(Shown(Script<popup>().panel));
        // Two players have no ranks 11 to 20, so no top-ten name is left.
        Assert.Equal("", Text("Text1"));
    }

    [Fact]
    public void MarkersFollowTheirFlags()
    {
        Register();
        // The flags are set directly, and the clicks below refresh the markers from them.
        Player.gün1 = true;
        Player.gün5 = true;
        Player.artiüç = 1;
        Player.ikinciŞans = 1;
        Player.sekizKatPuan = 1;
        Script<günlükBaşarılar>().dörtKolaySprite.SetActive(true);
        Do("click günBaşarıları Click", "click günlükBaşarılar OnClick", "click GameController tebrikGiriş");
        var gün = Script<günBaşarıları>();
        Assert.True(Shown(gün.dörtKolayYapıldı) && Shown(gün.beş));
        Assert.False(Shown(gün.dörtZorYapıldı) || Shown(gün.altı));
        var günlük = Script<günlükBaşarılar>();
        Assert.True(Shown(günlük.dörtKolayYapıldı) && !Shown(günlük.dörtKolaySprite) && !Shown(günlük.dörtZorYapıldı));
        Assert.True(Shown(Script<ödülOnayCheck>().var1) && Shown(Script<ödülOnayCheck>().yok));
        Assert.True(Shown(Script<ikinciŞans>().var));
        Assert.True(Player.sekizKatSp.activeSelf && !Player.beşKatSp.activeSelf);
        Player.ikinciŞans = 0;
        // After a short wait with no click, the yok marker replaces var once ikinciŞans drops to
        // 0.
        Do("wait 0.02");
        Assert.True(Shown(Script<ikinciŞans>().yok));
    }

    [Fact]
    public void UpdatePanelShowsOnlyForAnotherVersion()
    {
        Register();
        Do("wait 0.1");
        Assert.False(Shown(Script<updateCheck>().upPanel));
        // A latestVersion different from the running one shows upPanel on the next login.
        GS.latestVersion = 2;
        LogIn();
        Do("wait 0.1");
        Assert.True(Shown(Script<updateCheck>().upPanel));
    }

    [Fact]
    public void InterstitialShowsEveryTenCountsAndIsReloaded()
    {
        // The ad shows only once the counter has reached 10, and showing it resets the counter to
        // 0; at 9 nothing shows.
        Player.reklamSayaç = 9;
        Do("click GameController Reklam");
        Assert.DoesNotContain("Interstitial shown", Output);
        Player.reklamSayaç = 10;
        Do("click GameController Reklam");
        Assert.Contains("Interstitial shown", Output);
        Assert.Equal(0, Player.reklamSayaç);
        Player.reklamSayaç = 10;
        Do("click GameController Reklam");
        // A second count of 10 shows the ad again, so it is reloaded after each showing.
        Assert.Equal(2, Output.Split("Interstitial shown").Length - 1);
    }

    [Fact]
    public void AchievementsGoToTheServer()
    {
        Register();
        Player.BaşarıPuanı = 1000;
        Player.SeviyeKontrol();
        Player.currentBaşarı = "A";
        Player.başarıMesajKayıt();
        Do("wait 0.1");
        Player.currentBaşarı = "B";
        Player.başarıMesajKayıt();
        Player.günBir = 3;
        Do("click OyunPanelManager günBirGönder", "click GameController günVidAlındı", "wait 0.1");
        // 1000 achievement points reach Kalfa, matching the tier table in RuleTests.
        Assert.Equal("Kalfa", Player.seviyeText);
        Do("click panelAçBaşarı Click", "wait 0.1");
        Assert.Equal("Kalfa (1000)", Text("Text11"));
        Assert.Equal(1, Player.mesajSayaç);
        // Taking the triple daily video stores today's server day number in sonGünlükÖdülx3.
        Assert.Equal(GameSparksDay(), Player.sonGünlükÖdülx3);
        Script<OyunPanelManager>().kayanYazıı();
        Do("wait 0.1");
        // The ticker shows B, the newer of the two saved achievements.
        Assert.Equal("B", Script<OyunPanelManager>().t1.GetComponentInChildren<kayanYazı>().kayanYazıBaşarı.text);
    }

    /// <summary>
    /// Counts whole days since the Unix epoch in UTC, giving the day number compared with
    /// sonGünlükÖdülx3. A moment 36 hours after the epoch gives 1.
    /// </summary>
    static long GameSparksDay() => (long)(DateTime.UtcNow.Date - new DateTime(1970, 1, 1)).TotalDays;
}
