/*
 * Drives the sign-up and log-in screens through scripted clicks and typing, then checks panels,
 * the save file, scene changes and the greeting. Most tests register first and then restart, so
 * the next run starts from the saved player.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class AccountTests : GameTest
{
    [Fact]
    public void RegisterSignsUpSavesAndOpensTheMenu()
    {
        Do("click GameController GirişButton");
        Assert.True(Shown(Player.kayıtPanel));
        Do("type userNameInput ali", "type displayNameInput Ali", "type passwordInput 1234", "click GameController RegisterPlayerButton", "wait 0.1");
        Assert.True(Shown(Player.baglanPanel));
        Assert.True(File.Exists(Application.persistentDataPath + "/ikelsaveKullanici1.gd"));
        // The player stays on the "kel" scene at first and only reaches "Giriş 4" after the
        // two-second wait below.
        Assert.Equal("kel", Scene);
        Wait(2);
        Assert.Equal("Giriş 4", Scene);
        Assert.Equal("Hoşgeldin ali", Text("hoşgeldinText"));
    }

    [Theory]
    [InlineData("uzunbiradolsun", "1234")]
    [InlineData("", "1234")]
    [InlineData("ali", "")]
    public void RegisterRefusesALongOrEmptyNameOrPassword(string name, string password)
    {
        // Each case waits three seconds, so the warning must still be up and no scene change may
        // have happened by then. "uzunbiradolsun" has fourteen characters.
        Do("click GameController GirişButton", "type userNameInput " + name, "type passwordInput " + password, "click GameController RegisterPlayerButton", "wait 3");
        Assert.True(Shown(Player.uyarı));
        Assert.Equal("kel", Scene);
    }

    [Fact]
    public void RegisterRefusesATakenName()
    {
        Register();
        // Pressing register again, with the inputs still holding the name just registered, must be
        // refused.
        Player.RegisterPlayerButton();
        Do("wait 0.1");
        Assert.True(Shown(Player.uyarı));
    }

    [Fact]
    public void LogInWithTheSavedNameAndPassword()
    {
        Register();
        Restart();
        // ilkoyun is false once a save exists, which lets the plain button log in without any
        // typing.
        Assert.False(Player.ilkoyun);
        Do("click GameController GirişButton", "wait 0.1");
        Assert.Contains("Player Authenticated...", Output);
        Wait(2);
        Assert.Equal("Giriş 4", Scene);
        Assert.Equal("Hoşgeldin ali", Text("hoşgeldinText"));
    }

    [Fact]
    public void TypedLogInChecksTheSavedNameThenThePassword()
    {
        Register();
        Restart();
        // veli is not the saved name, so uyarı2 shows first; the name is checked before any
        // password.
        Do("type userNameInput2 veli", "type passwordInput2 1234", "click GameController AuthorizePlayerButton");
        Assert.True(Shown(Player.uyarı2));
        Do("type userNameInput2 ali", "type passwordInput2 9999", "click GameController AuthorizePlayerButton", "wait 0.1");
        Assert.True(Shown(Player.uyarı3));
        Do("type passwordInput2 1234", "click GameController AuthorizePlayerButton", "wait 2.1");
        Assert.Equal("Giriş 4", Scene);
    }

    [Fact]
    public void RememberFlagIsSavedForTheSavedNameOnly()
    {
        Register();
        Restart();
        // otmGiriş only sets the flag when the typed name matches the saved one, and the flag
        // survives the restart.
        Do("type userNameInput2 veli", "click GameController otmGiriş");
        Assert.False(Player.otmGir);
        Do("type userNameInput2 ali", "click GameController otmGiriş");
        Assert.True(Shown(Player.otmtext));
        Restart();
        Assert.True(Player.otmGir);
    }
}
