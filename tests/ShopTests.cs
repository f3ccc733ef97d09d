/*
 * Covers spending stars in ödülManager on the three time boosters and the second chance, the free
 * daily second chance from ikinciŞansAl, and using boosters inside a word round. Purchases are
 * checked on Player's counters, then checked again after LogIn or Restart to show they were saved.
 */
using GameSparks.Core;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void BoostersAreBoughtWithStarsAndStayOwnedAfterARestart()
    {
        Register();
        var shop = Script<ödülManager>();
        Do("click ödülManager artiSekizAl", "click ödülManager artiBeşAl");
        // Buying artiSekizAl and artiBeşAl leaves 20 stars. That is short of the 30 a second
        // chance costs, as TooFewStarsSpendNothing shows, but exactly the 20 artiÜçAl costs.
        Assert.Equal(20, Player.star1);
        Assert.Equal("20", shop.yıldızText.text);
        Assert.True(Shown(shop.beşKat1a) && Shown(shop.ikiKat2a) && Shown(shop.ikiKat1b));
        Do("click ödülManager ikinciŞansAl");
        Assert.True(Shown(shop.uyarıPanel));
        Assert.Equal(0, Player.ikinciŞans);
        Do("click ödülManager artiÜçAl");
        Assert.Equal(0, Player.star1);
        LogIn();
        Assert.Equal((1, 1, 1, 0), (Player.sekizKatPuan, Player.beşKatPuan, Player.ikiKatPuan, Player.star1));
    }

    [Fact]
    public void TooFewStarsSpendNothing()
    {
        Register();
        // 19 stars is one short of the artiÜçAl price, so only the warning appears.
        Player.star1 = 19;
        Do("click ödülManager artiÜçAl");
        Assert.True(Shown(Script<ödülManager>().uyarıPanel));
        Assert.Equal((19, 0), (Player.star1, Player.ikiKatPuan));
        Player.star1 = 30;
        Do("click ödülManager ikinciŞansAl");
        // 30 stars buy exactly one second chance, leaving 0.
        Assert.Equal((0, 1), (Player.star1, Player.ikinciŞans));
    }

    [Fact]
    public void DailySecondChanceOncePerServerDay()
    {
        Register();
        var al = Script<ikinciŞansAl>();
        // The first claim of the day grants one second chance; a second claim on the same server
        // day only warns.
        Do("click ikinciŞansAl Click", "wait 0.1");
        Assert.True(Shown(al.OKPanel));
        Assert.Equal(1, Player.ikinciŞans);
        Do("click ikinciŞansAl Click", "wait 0.1");
        Assert.True(Shown(al.uyarıPanel1));
        Assert.Equal(1, Player.ikinciŞans);
        Restart();
        // After a restart the claim is still refused, this time with uyarıPanel3.
        Do("click GameController Yenioyun2", "wait 0.1", "click ikinciŞansAl Click", "wait 0.1");
        Assert.True(Shown(Script<ikinciŞansAl>().uyarıPanel3));
    }

    [Fact]
    public void WordRoundStartsOnlyWithAllThreeBoosters()
    {
        Register();
        // Owning two of the three boosters opens jokPanel and keeps the player in Giriş 4.
        Do("click ödülManager artiSekizAl", "click ödülManager artiBeşAl", "click OyunaBaşla2 click");
        Assert.True(Shown(Script<OyunaBaşla2>().jokPanel));
        Assert.Equal("Giriş 4", Scene);
        Player.puan = 7;
        Do("click ödülManager artiÜçAl", "click OyunaBaşla2 click");
        Assert.Equal("dörtlü", Scene);
        // Starting the round moves to the dörtlü scene and resets puan from 7 to 0.
        Assert.Equal(0, Player.puan);
    }

    [Fact]
    public void OneBoosterAtATimeAndCancelGivesItBack()
    {
        Register();
        var game = StartWordGame();
        var joker = Script<jokerPanelManager>();
        Do("click jokerPanelManager sekizKullan");
        Assert.True(Player.sekizKat && Shown(joker.yok1) && Shown(Script<jokerlerZaman>().t8));
        Do("click jokerPanelManager beşKullan");
        // Choosing beş after sekiz gives the sekiz booster back: sekizKatPuan returns to 1 and
        // beşKatPuan drops to 0.
        Assert.Equal((false, true, 1, 0), (Player.sekizKat, Player.beşKat, Player.sekizKatPuan, Player.beşKatPuan));
        Do("click jokerPanelManager üçKullan");
        Assert.Equal((false, true, 1), (Player.beşKat, Player.ikiKat, Player.beşKatPuan));
        Do("click jokerPanelManager üçİptal");
        // Cancelling returns ikiKat to stock and hides its used marker.
        Assert.Equal((false, 1), (Player.ikiKat, Player.ikiKatPuan));
        Assert.False(Shown(joker.kullanıldı3));
        Do("click jokerPanelManager sekizKullan");
        game.sıradakiKelime();
        // Choosing sekiz again gives the next word 28 seconds, as in RuleTests.
        Assert.Equal("28", game.result.textTime.text);
    }

    [Fact]
    public void PlusThreeChoiceIsSavedAndBlocksTheVideo()
    {
        Register();
        StartWordGame();
        Do("click üçsaniye OnValueChanged");
        Assert.Equal(1, Player.artiüç);
        var video = Script<VideoGöster>();
        video.ödül.SetActive(true);
        Do("click VideoGöster OnClick");
        // With the plus-three choice saved, the video shows a warning and hides its reward.
        Assert.True(Shown(video.uyarı) && !Shown(video.ödül));
        LogIn();
        Assert.Equal(1, Player.artiüç);
    }
}
