// The scene MenuPrincipal, played through the host.
using Xunit;
using static Juego;

/// <summary>
/// Each test starts a fresh host through Jugar, sometimes with a save file written by Guardado or
/// Partida. It types commands and reads the printout back with Visto, Vistos and Pref. Jugar swaps
/// the process-wide Console, which is why the assembly turns test parallelization off.
/// </summary>
public class MenuTests
{
    [Fact]
    public void MenuStartRaisesTheLevelToTheMaximumAndOpensContinue()
    {
        // The save holds currentLavel 2 and maxCurrentLavel 5, and after the menu starts
        // currentLavel reads 5, so opening the menu sets the current level to the highest one
        // reached. The checkpoint 0.33 is what lets Continue open here, since no level is marked
        // completed.
        string s = Jugar("--prefs " + Guardado("int currentLavel 2", "int maxCurrentLavel 5", "float checkpoint 0.33"), "prefs currentLavel", "show Continue");
        Assert.Contains("Analytics: SpaceShooter - StartGameMenu", s);
        Assert.Equal("5", Pref(s, "currentLavel"));
        Assert.Contains("BoxCollider on, UISprite on fill 1 alpha 1 color white", Visto(s, "Continue"));
    }

    /// <summary>
    /// Visto reads only the first object printed by the last show. An empty save leaves Continue's
    /// collider off and its sprite grey at (0.5, 0.5, 0.5), completo1 opens it, and a checkpoint of
    /// 0 counts as none and keeps it closed.
    /// </summary>
    [Theory]
    [InlineData("", "BoxCollider off, UISprite on fill 1 alpha 1 color (0.5, 0.5, 0.5)")]
    [InlineData("int completo1 1", "BoxCollider on, UISprite on fill 1 alpha 1 color white")]
    [InlineData("float checkpoint 0", "BoxCollider off")]
    public void ContinueOpensOnlyWithACompletedFirstLevelOrACheckpoint(string guardado, string visto)
    {
        Assert.Contains(visto, Visto(Jugar("--prefs " + Guardado(guardado), "show Continue"), "Continue"));
    }

    [Fact]
    public void NewGameWithNoLevelCompletedResetsEveryKeyAndLoadsLevelOne()
    {
        // With no completoN key, New resets at once without asking: Coins 900 and Coin1 1 become
        // 0, currentLavel 4 becomes 1, vidaBoss is set to 200 and scene 1 loads, whose level
        // counter then reads "1".
        string s = Jugar("--seed 1 --prefs " + Guardado("int Coins 900", "int Coin1 1", "int currentLavel 4"),
            "click funcionNewGame", "prefs currentLavel Coins Coin1 vidaBoss oportunidades", "show currentLavelCount");
        Assert.Contains("Scene loaded: 1", s);
        Assert.Equal("1", Pref(s, "currentLavel"));
        Assert.Equal("0", Pref(s, "Coins"));
        Assert.Equal("0", Pref(s, "Coin1"));
        Assert.Equal("200", Pref(s, "vidaBoss"));
        Assert.Contains("text \"1\"", Visto(s, "currentLavelCount"));
    }

    [Fact]
    public void NewGameWithProgressAsksFirstLockingTheMenuAndNoUnlocksIt()
    {
        string guardado = Guardado("int completo1 1", "int currentLavel 3", "int Coins 700");
        // While the confirmation panel sits at (0, 0, 0), the New collider is off and the scroll
        // and Continue buttons are refused. No slides the panel back to (0, -800, 0) and reopens
        // New. "wait 1" lets each tween reach its end before the show.
        string s = Jugar("--seed 1 --prefs " + guardado, "click funcionNewGame", "wait 1", "show tweenMsgNewGame", "show New",
            "click scrollLevels", "click funcionContinue", "click funcionNoNewGame", "wait 1", "show tweenMsgNewGame", "show New");
        Assert.Contains("tweenMsgNewGame [Untagged] active at (0, 0, 0)", s);
        Assert.Contains("New [Untagged] active at (0, 0, 0): BoxCollider off", s);
        Assert.Contains("the button for scrollLevels does nothing", s);
        Assert.Contains("the button for funcionContinue does nothing", s);
        Assert.Contains("active at (0, -800, 0)", Visto(s, "tweenMsgNewGame"));
        Assert.Contains("BoxCollider on", Visto(s, "New"));

        // A second run on the same save answers Yes instead, which logs the restart, zeroes the
        // 700 coins and completo1, and loads scene 1.
        s = Jugar("--seed 1 --prefs " + guardado, "click funcionNewGame", "click funcionYesNewGame", "prefs currentLavel Coins completo1");
        Assert.Contains("Analytics: SpaceShooter - NewGameRestart", s);
        Assert.Contains("Scene loaded: 1", s);
        Assert.Equal("0", Pref(s, "Coins"));
        Assert.Equal("0", Pref(s, "completo1"));
    }

    [Fact]
    public void ContinueLoadsTheSavedLevelAtItsCheckpoint()
    {
        // The save holds level 4 with checkpoint 0.33. "wait 0.1" lets a frame pass so the scene
        // requested through SceneManager is built before the HUD is shown, which then reads level
        // 4 and a progress bar filled to 0.33.
        string s = Jugar("--seed 1 --prefs " + Partida("int currentLavel 4", "float checkpoint 0.33"),
            "click funcionContinue", "wait 0.1", "show currentLavelCount", "show cargaBarraProgreso");
        Assert.Contains("Scene loaded: 1", s);
        Assert.Contains("text \"4\"", Visto(s, "currentLavelCount"));
        Assert.Contains("fill 0.33", Visto(s, "cargaBarraProgreso"));
    }

    [Fact]
    public void QuitAsksFirstNoGoesBackAndYesQuits()
    {
        // No logs its event and turns the New collider back on, while Yes logs and quits. Carriage
        // returns are dropped before the comparison, so the final "Application quit" line matches
        // whatever line ending Console writes.
        string s = Jugar("", "click funcionQuit", "wait 1", "show tweenQuit", "show New", "click funcionNoQuit", "show New",
            "click funcionQuit", "click funcionYesQuit", "show Quit");
        Assert.Contains("tweenQuit [Untagged] active at (0, 0, 0)", s);
        Assert.Contains("New [Untagged] active at (0, 0, 0): BoxCollider off", s);
        Assert.Contains("Analytics: SpaceShooter - QuitGameNoMenu", s);
        Assert.Contains("New [Untagged] active at (0, 0, 0): BoxCollider on", s);
        Assert.Contains("Analytics: SpaceShooter - QuitGameYesMenu", s);
        Assert.EndsWith("Application quit\n", s.Replace("\r", ""));
    }

    [Theory]
    [InlineData("Android", true)]
    [InlineData("LinuxPlayer", false)]
    public void RateOpensTheStorePageOnAndroid(string plataforma, bool abre)
    {
        // The same click prints an OpenURL line for the store page only when the platform is
        // Android.
        string s = Jugar("--platform " + plataforma, "click rateAppOnline");
        Assert.Equal(abre, s.Contains("OpenURL: market://details?id=com.RalreVik.SpaceShooter"));
    }

    [Fact]
    public void PanelsSlideIntoPlace()
    {
        // The three panels sit 1200 apart: showing the levels puts the menu at -1200 and the
        // inventory at 1200. Going from the inventory back to the menu returns the menu to 0, with
        // the inventory again at 1200.
        string s = Jugar("", "click scrollLevels", "wait 1", "show tweenMenu", "show tweenLevels", "show tweenInventory");
        Assert.Contains("active at (-1200, 0, 0)", Visto(s, "tweenMenu"));
        Assert.Contains("active at (0, 0, 0)", Visto(s, "tweenLevels"));
        Assert.Contains("active at (1200, 0, 0)", Visto(s, "tweenInventory"));
        s = Jugar("", "click scrollInventory", "wait 1", "click scrollMenu", "wait 1", "show tweenMenu", "show tweenInventory");
        Assert.Contains("active at (0, 0, 0)", Visto(s, "tweenMenu"));
        Assert.Contains("active at (1200, 0, 0)", Visto(s, "tweenInventory"));
    }

    [Fact]
    public void PlayingALevelRefillsLivesClearsTheCheckpointAndLoadsIt()
    {
        // Level 3 is open because completo2 is set. With aumetoDeOportunidades True the lives go
        // from 1 to 5, the checkpoint 0.66 is cleared and currentLavel becomes 3. The
        // initialisation line is removed first, so the ad check passes only if the click printed
        // another ad line.
        string s = Jugar("--seed 1 --prefs " + Partida("int completo2 1", "int oportunidades 1", "float checkpoint 0.66", "string aumetoDeOportunidades True"),
            "click botonPlay3", "prefs oportunidades checkpoint currentLavel");
        Assert.Contains("Analytics: PlayLevel3", s);
        Assert.Contains("Unity Ads: ", s.Replace("Unity Ads: initialized", ""));
        Assert.Contains("Scene loaded: 1", s);
        Assert.Equal("5", Pref(s, "oportunidades"));
        Assert.Equal("0", Pref(s, "checkpoint"));
        Assert.Equal("3", Pref(s, "currentLavel"));
    }

    [Fact]
    public void ALockedLevelsButtonDoesNothing()
    {
        // completo2 unlocks only level 3, so the level 4 button is refused and no scene loads.
        string s = Jugar("--prefs " + Guardado("int completo2 1"), "click botonPlay4", "prefs currentLavel");
        Assert.Contains("the button for botonPlay4 does nothing", s);
        Assert.DoesNotContain("Scene loaded: 1", s);
    }

    [Fact]
    public void LevelOneTheFirstTimeRunsTheInitialSetup()
    {
        // On an empty save, the first play of level 1 stores 3 lives, boss health 200 and no lives
        // upgrade. "--offline" keeps every ad line out of the output.
        string s = Jugar("--offline", "click botonPlay1", "prefs oportunidades vidaBoss aumetoDeOportunidades");
        Assert.Equal("3", Pref(s, "oportunidades"));
        Assert.Equal("200", Pref(s, "vidaBoss"));
        Assert.Equal("False", Pref(s, "aumetoDeOportunidades"));
        Assert.DoesNotContain("Unity Ads:", s);
    }

    [Fact]
    public void CompletingALevelLightsItsFrameAndUnlocksTheNext()
    {
        // A completed level 3 lights its frame to alpha 1, removes level 4's lock, enables its
        // collider and whitens its button. Level 5 keeps its lock and its disabled collider, so
        // one completed level opens only the next one.
        string s = Jugar("--prefs " + Guardado("int completo3 1"), "show frame3", "show candado4", "show coll4", "show btnPlay4", "show coll5", "show candado5");
        Assert.Contains("alpha 1 ", Visto(s, "frame3"));
        Assert.Contains("UISprite off", Visto(s, "candado4"));
        Assert.Contains("BoxCollider on", Visto(s, "coll4"));
        Assert.Contains("color white", Visto(s, "btnPlay4"));
        Assert.Contains("BoxCollider off", Visto(s, "coll5"));
        Assert.Contains("UISprite on", Visto(s, "candado5"));
    }

    [Fact]
    public void EachLevelShowsItsSavedStars()
    {
        // Star sprites follow goldenStarN: 3 lights starC1, and 1 lights starA2 but not starB2. A
        // count of 4 stored together with star3Op3 1 leaves starA3 off.
        string s = Jugar("--prefs " + Guardado("int goldenStar1 3", "int goldenStar2 1", "int goldenStar3 4", "int star3Op3 1"),
            "show starC1", "show starA2", "show starB2", "show starA3");
        Assert.Contains("UI2DSprite on", Visto(s, "starC1"));
        Assert.Contains("UI2DSprite on", Visto(s, "starA2"));
        Assert.Contains("UI2DSprite off", Visto(s, "starB2"));
        Assert.Contains("UI2DSprite off", Visto(s, "starA3"));
    }

    [Fact]
    public void BuyingAnUnlockedItemSetsItsUpgradeAndLightsItsFrame()
    {
        // With 1000 coins the second shop item is open, and its lock prints no sprite at all.
        // buyItem1 logs upgradeShot2, sets Coin2 and armorDamage 1.5 and lights frame2, while
        // Coins stays at 1000. buyItem2 is refused afterwards.
        string s = Jugar("--prefs " + Guardado("int Coins 1000"), "show shop.coll2", "show shop.candado2", "click buyItem1", "show shop.frame2",
            "prefs Coin2 armorDamage Coins", "click buyItem2");
        Assert.Contains("BoxCollider on", Visto(s, "shop.coll2"));
        Assert.DoesNotContain("UISprite", Visto(s, "shop.candado2"));
        Assert.Contains("Analytics: upgradeShot2", s);
        Assert.Contains("alpha 1 ", Visto(s, "shop.frame2"));
        Assert.Equal("1", Pref(s, "Coin2"));
        Assert.Equal("1.5", Pref(s, "armorDamage"));
        Assert.Equal("1000", Pref(s, "Coins"));
        Assert.Contains("the button for buyItem2 does nothing", s);
    }

    /// <summary>
    /// Each pair of rows sits one coin below a threshold and exactly at it: item 1 opens at 500
    /// coins, item 5 at 3000 and item 9 at 6000.
    /// </summary>
    [Theory]
    [InlineData(499, "shop.coll1", false)]
    [InlineData(500, "shop.coll1", true)]
    [InlineData(2999, "shop.coll5", false)]
    [InlineData(3000, "shop.coll5", true)]
    [InlineData(5999, "shop.coll9", false)]
    [InlineData(6000, "shop.coll9", true)]
    public void ShopItemsUnlockAtTheirCoinThresholds(int coins, string boton, bool abierto)
    {
        string s = Jugar("--prefs " + Guardado("int Coins " + coins), "show " + boton);
        Assert.Contains(abierto ? "BoxCollider on" : "BoxCollider off", Visto(s, boton));
    }

    [Fact]
    public void TheLivesItemGivesFiveLivesAtOnce()
    {
        // With 6000 coins, buyItem7 sets Coin10, gives 5 lives in one step and marks the lives
        // upgrade as bought.
        string s = Jugar("--prefs " + Guardado("int Coins 6000"), "click buyItem7", "prefs Coin10 oportunidades aumetoDeOportunidades");
        Assert.Equal("1", Pref(s, "Coin10"));
        Assert.Equal("5", Pref(s, "oportunidades"));
        Assert.Equal("True", Pref(s, "aumetoDeOportunidades"));
    }

    [Fact]
    public void SoundStartsOnTheFirstRunAndItsButtonTogglesIt()
    {
        // With no save, the music starts playing and the check mark shows, at the same position
        // the 1920x1080 row of TheMenuFitsTheScreensAspect expects for Sound. The toggle then
        // stops the music, hides the mark and stores disableSound True.
        string s = Jugar("", "show GameController", "show soundCheck", "click disableSound", "show GameController", "show soundCheck", "prefs disableSound");
        Assert.Contains("AudioSource on playing", s);
        Assert.Contains("soundCheck [Untagged] active at (-451.5, 0, 500): UISprite on", s);
        Assert.Contains("AudioSource on stopped", Visto(s, "GameController"));
        Assert.Contains("UISprite off", Visto(s, "soundCheck"));
        Assert.Equal("True", Pref(s, "disableSound"));
    }

    [Fact]
    public void TheSoundSettingIsKeptForTheNextRun()
    {
        // Guardado with no lines gives an empty save file. The second run still finds the sound
        // off, so the first run's prefs were written back to the file passed with --prefs.
        string guardado = Guardado();
        Jugar("--prefs " + guardado, "click disableSound");
        string s = Jugar("--prefs " + guardado, "show GameController", "show soundCheck");
        Assert.Contains("AudioSource on stopped", Visto(s, "GameController"));
        Assert.Contains("UISprite off", Visto(s, "soundCheck"));
    }

    [Theory]
    [InlineData("es_ES.UTF-8", "\"Jugar\"", "\"Nuevo\"", "\"Deseas salir?\"")]
    [InlineData("en_US.UTF-8", "\"\"", "\"\"", "\"\"")]
    public void OnASpanishSystemTheMenuIsInSpanish(string idioma, string jugar, string nuevo, string salir)
    {
        // LANG picks the language: Spanish fills these three labels, while under English they are
        // expected to be empty strings.
        string s = JugarEn(idioma, "", "show playLevel20", "show menuNewGame", "show quitMsj");
        Assert.Contains("text " + jugar, Visto(s, "playLevel20"));
        Assert.Contains("text " + nuevo, Visto(s, "menuNewGame"));
        Assert.Contains("text " + salir, Visto(s, "quitMsj"));
    }

    [Theory]
    [InlineData("1920x1080", "1.7066667", 1103, "(-451.5, 0, 500)", "(-275.75, 25, 0)")]
    [InlineData("2160x1080", "1.8", 1190, "(-495, 0, 500)", "(-297.5, 25, 0)")]
    [InlineData("1024x768", "1.3333334", 880, "(-340, 0, 500)", "(-220, 25, 0)")]
    public void TheMenuFitsTheScreensAspect(string pantalla, string aspecto, int ancho, string sonido, string botonMenu)
    {
        // Each screen size pins the logged camera aspect, the bottom panel's width and the x of
        // the sound and menu buttons. The y and z of each position are the same across all three
        // sizes.
        string s = Jugar("--screen " + pantalla, "show PanelInferiorMenu", "show Sound", "show btnPanelMenu");
        Assert.Contains("ASPECTO DE LA CAMARA: " + aspecto, s);
        Assert.Contains("width " + ancho, Visto(s, "PanelInferiorMenu"));
        Assert.Contains("at " + sonido, Visto(s, "Sound"));
        Assert.Contains("at " + botonMenu, Visto(s, "btnPanelMenu"));
    }

    [Theory]
    [InlineData("--seed 2", "funcionContinue", "rewardedVideo shown, Finished", "125")]
    [InlineData("--seed 2 --ads Skipped", "funcionContinue", "rewardedVideo shown, Skipped", "100")]
    [InlineData("--seed 2 --ads Failed", "funcionContinue", "rewardedVideo shown, Failed", "100")]
    [InlineData("--seed 8", "funcionContinue", "video shown, Finished", "100")]
    [InlineData("--seed 1", "funcionContinue", null, "100")]
    [InlineData("--seed 2 --offline", "funcionContinue", null, "100")]
    [InlineData("--seed 7", "retry", "rewardedVideo shown, Finished", "125")]
    [InlineData("--seed 3", "retry", null, "100")]
    public void ButtonsShowAnAdAtRandomAndAFinishedRewardedOnePays25Coins(string opciones, string boton, string anuncio, string coins)
    {
        // Continue is always clicked first; retry is clicked only in its rows, and an empty line
        // is sent otherwise. Only output after the last click of the button under test is
        // searched, so an ad shown for Continue in a retry row is not counted. A finished rewarded
        // video adds 25 to the saved 100 coins, while skipped, failed or plain videos, or no ad,
        // leave 100.
        string s = Jugar(opciones + " --prefs " + Partida("int Coins 100"), "click funcionContinue", boton == "retry" ? "click retry" : "", "prefs Coins");
        string tras = s.Substring(s.LastIndexOf("> click " + boton));
        if (anuncio == null) Assert.DoesNotContain("Unity Ads: ", tras);
        else Assert.Contains("Unity Ads: " + anuncio, tras);
        Assert.Equal(coins, Pref(s, "Coins"));
    }

    [Fact]
    public void AdsAreInitialisedOnlyOnline()
    {
        // The ad service's initialisation line appears when online and is absent with --offline.
        Assert.Contains("Unity Ads: initialized YOUR_GAME_ID", Jugar(""));
        Assert.DoesNotContain("Unity Ads: initialized", Jugar("--offline"));
    }

    [Fact]
    public void TheBannerIsRequestedOnlineAndItsFailureReportsTheErrorText()
    {
        // Online, a banner is requested and its failed load is logged with the error's text.
        // Offline, no banner call is made and the no-internet message is printed instead.
        string s = Jugar("");
        Assert.Contains("Google Mobile Ads: banner ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX requested at Top", s);
        Assert.Contains("Analytics: FailLoadGoogleAd {Error: No ad network is reachable here}", s);
        s = Jugar("--offline");
        Assert.DoesNotContain("Google Mobile Ads", s);
        Assert.Contains("No hay internet", s);
    }

    [Theory]
    [InlineData("Android", "Escape", true)]
    [InlineData("Android", "Menu", true)]
    [InlineData("LinuxPlayer", "Escape", false)]
    public void OnAndroidTheBackKeyQuits(string plataforma, string tecla, bool sale)
    {
        // On Android, either Escape or Menu quits, so the next click is not answered by "Rate this
        // app" right after its echo. On Linux the same key leaves the game running and the click
        // answers.
        string s = Jugar("--platform " + plataforma, "key " + tecla, "click shareThisApp");
        Assert.Equal(sale, !s.Contains("> click shareThisApp\nRate this app"));
    }
}
