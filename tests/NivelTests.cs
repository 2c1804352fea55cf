// The scene "1", every level, played through the host.
using System.Linq;
using Xunit;
using static Juego;

/// <summary>
/// Every test enters scene 1 from the menu, either through Continue on a save built by Nivel or
/// through a level button. "tap 500 500" is the tap that starts play.
/// </summary>
public class NivelTests
{
    /// <summary>
    /// Builds the options for a game at level n, with the extra lines placed after Partida's own.
    /// Partida writes currentLavel 1 first, yet Nivel(7) shows "7" on the HUD, so a later line for
    /// the same key wins.
    /// </summary>
    static string Nivel(int n, params string[] mas) => "--seed 1 --prefs " + Partida(new[] { "int currentLavel " + n }.Concat(mas).ToArray());

    [Fact]
    public void TheFirstTapAwayFromTheEdgesStartsTheLevel()
    {
        // A first tap at (960, 30), near the top edge, leaves the start label on. The tap at (500,
        // 500) starts the level: it hides the label, enables the fire button's collider and turns
        // on keyboard movement. An empty Visto means the tips panel is no longer listed two
        // seconds later.
        string s = Jugar("--seed 1", "click botonPlay1", "wait 0.1", "show Nave", "show btnDisparo", "tap 960 30", "show labelComenzar",
            "tap 500 500", "show labelComenzar", "show btnDisparo", "show Nave", "wait 2", "show PanelTips", "show asteroide(Clone)");
        Assert.Contains("Google Mobile Ads: banner destroyed", s);
        Assert.Contains("Analytics: StartGameOnGame {CurrentLevel: 1, coins: 0}", s);
        Assert.Contains("Nave [NavePlayer] active at (2.5, 0, 15): Rigidbody velocity (0, 0, 0), MeshCollider on", s);
        Assert.Contains("btnDisparo [btnDisparo] active at (157, -10, 500): BoxCollider off", s);
        Assert.Contains("labelComenzar [Untagged] active at (0, 0, 0): UILabel on", s);
        Assert.Contains("UILabel off", Visto(s, "labelComenzar"));
        Assert.Contains("BoxCollider on", Visto(s, "btnDisparo"));
        Assert.Contains("Mover on, LimiteMovimiento on, MoverConBotones off", Visto(s, "Nave"));
        Assert.Equal("", Visto(s, "PanelTips"));
        Assert.Contains("asteroide(Clone) [Asteroide]", s);
    }

    [Theory]
    [InlineData(1, false, false, false)]
    [InlineData(3, true, false, false)]
    [InlineData(5, true, true, false)]
    [InlineData(10, true, true, true)]
    public void HazardsPhaseInByLevel(int nivel, bool enemigos, bool coins, bool meteoros)
    {
        // After 8 s of play, level 1 has only asteroids; level 3 adds enemy ships, level 5 adds
        // coins and level 10 adds meteors.
        string s = Jugar(Nivel(nivel), "click funcionContinue", "tap 500 500", "wait 8", "show asteroide(Clone)", "show enemigo1(Clone)", "show coin(Clone)", "show meteoro(Clone)");
        Assert.Contains("asteroide(Clone) [", s);
        Assert.Equal(enemigos, s.Contains("enemigo1(Clone) ["));
        Assert.Equal(coins, s.Contains("coin(Clone) ["));
        Assert.Equal(meteoros, s.Contains("meteoro(Clone) ["));
    }

    [Fact]
    public void WithTheShieldItemTheShipsCollidersStayOffAndTouchPlatformsSteerByTouch()
    {
        // Coin6 keeps the ship's and the helmet's MeshColliders off. On Android, MoverConBotones
        // is on in place of Mover and LimiteMovimiento.
        string s = Jugar(Nivel(1, "int Coin6 1") + " --platform Android", "click funcionContinue", "tap 500 500", "show Nave", "show casco");
        Assert.Contains("MeshCollider off", Visto(s, "Nave"));
        Assert.Contains("Mover off, LimiteMovimiento off, MoverConBotones on", Visto(s, "Nave"));
        Assert.Contains("MeshCollider off", Visto(s, "casco"));
    }

    [Theory]
    [InlineData(1, "3", "-6.5", "0", "0.0002222222")]
    [InlineData(6, "3.5", "-7.5", "0", "0.0001666666")]
    [InlineData(11, "4", "-8", "2", "0.0001333333")]
    [InlineData(20, "5", "-8.5", "4", "0.0001111111")]
    public void EachBandOfFiveLevelsStoresItsEnemyValues(int nivel, string vidaAsteroide, string velocidadNave, string shield, string progreso)
    {
        // The rows take levels 1, 6, 11 and 20. The bar step falls as the level rises, from
        // 0.0002222222 down to 0.0001111111, that is 1/4500, 1/6000, 1/7500 and 1/9000. StartsWith
        // lets the stored float carry more digits than the row gives.
        string s = Jugar(Nivel(nivel), "click funcionContinue", "wait 0.1", "prefs vidaAsteroide velocidadNaveEnemiga shieldEnemigo2 valorBarraProgreso");
        Assert.Equal(vidaAsteroide, Pref(s, "vidaAsteroide"));
        Assert.Equal(velocidadNave, Pref(s, "velocidadNaveEnemiga"));
        Assert.Equal(shield, Pref(s, "shieldEnemigo2"));
        Assert.StartsWith(progreso, Pref(s, "valorBarraProgreso"));
    }

    [Theory]
    [InlineData("en_US.UTF-8", "\"Progreso\"", "Slide your finger behind the ship to move up and down.")]
    [InlineData("es_ES.UTF-8", "\"Progreso\"", "Desliza el dedo detras de la nave para moverla arriba y abajo.")]
    public void TheHudShowsTheLevelAndTheTipsFadeToTheNextOne(string idioma, string progreso, string consejo)
    {
        // After 3.5 s tip 0 gives way to tip 1, in LANG's language, and tipText is stored as 1.
        // The "Progreso" label text appears only under Spanish.
        string s = JugarEn(idioma, Nivel(7), "click funcionContinue", "wait 0.1", "show currentLavelCount", "show labelTip1", "wait 3.5", "show labelTip1", "show progreso", "prefs tipText");
        Assert.Contains("text \"7\"", Visto(s, "currentLavelCount"));
        Assert.Contains("text \"" + consejo + "\"", Visto(s, "labelTip1"));
        Assert.Equal("1", Pref(s, "tipText"));
        Assert.Equal(idioma.StartsWith("es"), Visto(s, "progreso").Contains(progreso));
    }

    [Fact]
    public void TheTipsResumeFromTheSavedOneAndWrapAfterTheSeventh()
    {
        // tipText 6 starts on the seventh tip. The next tip wraps to tip 0, "Make a single tap on
        // screen to shot.", and stores tipText 0, so the tips are numbered 0 to 6.
        string s = Jugar(Nivel(1, "int tipText 6"), "click funcionContinue", "show labelTip1", "wait 3.5", "show labelTip1", "prefs tipText");
        Assert.Contains("labelTip1 [Untagged] active at (0, 0, 0): UILabel on text \"You can get coins as a reward for advertisements.\"", s);
        Assert.Contains("text \"Make a single tap on screen to shot.\"", Visto(s, "labelTip1"));
        Assert.Equal("0", Pref(s, "tipText"));
    }

    [Fact]
    public void OnASpanishSystemTheHudIsInSpanish()
    {
        // Under Spanish, the game-over, start, pause and next labels all carry Spanish text.
        string s = JugarEn("es_ES.UTF-8", Nivel(2), "click funcionContinue", "wait 0.1", "show gameOver", "show labelComenzar", "show labelPausa", "show next");
        Assert.Contains("text \"Perdiste!\"", Visto(s, "gameOver"));
        Assert.Contains("text \"Tocar para comenzar\"", Visto(s, "labelComenzar"));
        Assert.Contains("text \"Pausar\"", Visto(s, "labelPausa"));
        Assert.Contains("text \"Siguiente\"", Visto(s, "next"));
    }

    [Theory]
    [InlineData("1920x1080", "(2.5, 0, 15)", "(9, 0, 15.34)")]
    [InlineData("2160x1080", "(1.75, 0, 15)", "(10.25, 0, 15.34)")]
    [InlineData("1024x768", "(3, 0, 15)", "(7, 0, 15.34)")]
    public void TheShipAndTheBossTargetAreSetFromTheCameraAspect(string pantalla, string nave, string boss)
    {
        // Level 10 is used because it has Boss1. Each screen size moves the ship's starting x and
        // the boss's TweenPosition target x, while y and z stay the same.
        string s = Jugar(Nivel(10) + " --screen " + pantalla, "click funcionContinue", "wait 0.1", "show Nave", "show Boss1");
        Assert.Contains("Nave [NavePlayer] active at " + nave, s);
        Assert.Contains("TweenPosition off to " + boss, s);
    }

    [Fact]
    public void OnTheLastLevelTheWellDonePanelHasNoNextAndRetryIsCentred()
    {
        // Visto returns "" when no object was printed. Level 20 has no Next button and Retry sits
        // at x 0, while on level 19 Retry stays at x -150.
        string s = Jugar(Nivel(20), "click funcionContinue", "wait 0.1", "show btnNext", "show btnRetry");
        Assert.Equal("", Visto(s, "btnNext"));
        Assert.Contains("active at (0, 600, 0)", Visto(s, "btnRetry"));
        s = Jugar(Nivel(19), "click funcionContinue", "wait 0.1", "show btnRetry");
        Assert.Contains("active at (-150, 600, 0)", Visto(s, "btnRetry"));
    }

    [Fact]
    public void TheKeyboardMovesTheShipWithinItsLimits()
    {
        // Holding axis 1 for 0.25 s gives velocity 12 and a turn of 24 degrees, twice the
        // velocity, as in the tilt test below. After two more seconds the ship is at 4.24, and
        // three seconds of axis -1 bring it to -5.14.
        string s = Jugar(Nivel(1), "click funcionContinue", "tap 500 500", "axis 1", "wait 0.25", "show Nave", "wait 2", "show Nave", "axis -1", "wait 3", "show Nave");
        Assert.Contains("Nave [NavePlayer] active at (2.5, 2.88, 15) turned (24, 0, 0): Rigidbody velocity (0, 12, 0)", s);
        Assert.Contains("Nave [NavePlayer] active at (2.5, 4.24, 15)", s);
        Assert.Contains("active at (2.5, -5.14, 15)", Visto(s, "Nave"));
    }

    [Fact]
    public void ATouchBehindTheShipDragsItAndATiltMovesIt()
    {
        // Taps at x 300 move the ship to the tapped height: y 3.64 for screen y 900 and -4.45 for
        // y 100. A tap at x 900 leaves it at 3.64. A tilt of 0.5 gives velocity 6 and a turn of
        // 12, so after 0.5 s y is -4.45 + 6 × 0.5 = -1.45.
        string s = Jugar(Nivel(1) + " --platform Android", "click funcionContinue", "tap 300 900 1", "show Nave", "tap 900 100 1", "show Nave",
            "tap 300 100 1", "show Nave", "tilt 0.5", "wait 0.5", "show Nave");
        Assert.Contains("Nave [NavePlayer] active at (2.5, 3.64, 15)", s);
        Assert.Contains("Nave [NavePlayer] active at (2.5, 3.64, 15)", s.Substring(s.IndexOf("> tap 900 100 1")));
        Assert.Contains("Nave [NavePlayer] active at (2.5, -4.45, 15)", s);
        Assert.Contains("active at (2.5, -1.45, 15) turned (12, 0, 0): Rigidbody velocity (0, 6, 0)", Visto(s, "Nave"));
    }

    [Theory]
    [InlineData("", "shotDefault(Clone)", 2)]
    [InlineData("int Coin1 1", "shot(Clone)", 2)]
    [InlineData("int Coin2 1", "shot2(Clone)", 2)]
    [InlineData("int Coin4 1", "shot3(Clone)", 2)]
    [InlineData("int Coin6 1", "shot3(Clone)", 4)]
    public void TheFireButtonShootsTheBoughtKind(string compra, string disparo, int cuantos)
    {
        // One click fires the bought kind: two default shots with no purchase, while Coin1, Coin2
        // and Coin4 each switch the prefab. Coin6 gives four shots. Each click raises the heat bar
        // to about 0.039.
        string s = Jugar(Nivel(1, compra), "click funcionContinue", "tap 500 500", "click disparoPlayer", "show " + disparo, "show barraDisparo");
        Assert.Equal(cuantos, Cuantos(s, disparo));
        Assert.Contains("fill 0.039", Visto(s, "barraDisparo"));
    }

    [Fact]
    public void TheHeatBarStopsFiringAbove90PercentAndCoolsOver15Seconds()
    {
        // 48 shots at two per click means 24 of the 30 clicks fire. 23 clicks at about 0.039 each
        // sit near 0.897, under 0.9, so the 24th still fires. "fill 0.9" matches any fill
        // beginning with those digits. After 15 s the bar is back to 0, and the space after "fill
        // 0" keeps the assertion from matching 0.x.
        string s = Jugar(Nivel(1), "click funcionContinue", "tap 500 500", Repetir(30, "click disparoPlayer"), "show shotDefault(Clone)", "show barraDisparo",
            "wait 15", "show barraDisparo");
        Assert.Equal(48, Cuantos(s, "shotDefault(Clone)"));
        Assert.Contains("barraDisparo [Untagged] active at (0, 0, 0): UISprite on fill 0.9", s);
        Assert.Contains("fill 0 ", Visto(s, "barraDisparo"));
    }

    [Fact]
    public void SpawnersSendWavesTowardTheShip()
    {
        // Level 11 sends no enemigo1. Asteroids, coins and meteors move at x velocity -7.5, and
        // coins go straight with zero y and z. enemigo2 moves at -8, the velocidadNaveEnemiga
        // stored for level 11.
        string s = Jugar(Nivel(11), "click funcionContinue", "tap 500 500", "wait 8", "show asteroide(Clone)", "show enemigo1(Clone)", "show enemigo2(Clone)",
            "show coin(Clone)", "show meteoro(Clone)");
        Assert.Contains("Rigidbody velocity (-7.5, ", Visto(s, "asteroide(Clone)"));
        Assert.Equal(0, Cuantos(s, "enemigo1(Clone)"));
        Assert.Contains("Rigidbody velocity (-8, ", s.Split('\n').First(l => l.StartsWith("enemigo2(Clone) [NaveEnemiga]")));
        Assert.Contains("Rigidbody velocity (-7.5, 0, 0)", Visto(s, "coin(Clone)"));
        Assert.Contains("Rigidbody velocity (-7.5, ", Visto(s, "meteoro(Clone)"));
    }

    [Theory]
    [InlineData(3, "disparoEnemigo1(Clone)")]
    [InlineData(6, "disparoEnemigo2(Clone)")]
    [InlineData(8, "disparoEnemigo3(Clone)")]
    [InlineData(16, "disparoEnemigo4(Clone)")]
    public void EnemiesFireTheirStagesShot(int nivel, string disparo)
    {
        // The enemy shot prefab follows the level: level 3 fires the first kind, 6 the second, 8
        // the third and 16 the fourth. At least two must be listed after 8 s.
        string s = Jugar(Nivel(nivel), "click funcionContinue", "tap 500 500", "wait 8", "show " + disparo);
        Assert.True(Cuantos(s, disparo) >= 2);
    }

    [Fact]
    public void ShotsDestroyAsteroidsMeteorsAndEnemyShipsForTheirCoins()
    {
        // Starting from 10 coins on level 12, a destroyed asteroid pays 2 (10 to 12), a meteor 5
        // (to 17) and an enemy ship 5 (to 22). Each hit is preceded by a fire click.
        string s = Jugar(Nivel(12, "int Coins 10"), "click funcionContinue", "tap 500 500", "wait 5",
            Repetir(7, "click disparoPlayer", "hit Asteroide DisparoNave"), "click disparoPlayer", "hit Asteroide DisparoNave 2", "show coinLabel", "wait 3",
            "click disparoPlayer", "hit Meteoro DisparoNave", "click disparoPlayer", "hit Meteoro DisparoNave 2", "show coinLabel",
            Repetir(7, "click disparoPlayer", "hit NaveEnemiga DisparoNave"), "click disparoPlayer", "hit NaveEnemiga DisparoNave 2", "show coinLabel");
        Assert.Contains("coinLabel [Untagged] active at (0, 0, 0): UILabel on text \"12\"", s);
        Assert.Contains("coinLabel [Untagged] active at (0, 0, 0): UILabel on text \"17\"", s);
        Assert.Contains("text \"22\"", Visto(s, "coinLabel"));
    }

    [Fact]
    public void ACoinPickedUpPays25AndUnpickedCoinsVanishAfter7Seconds()
    {
        // Picking up the coin pays 25 (100 to 125) and removes it at once, so nothing is printed
        // between the two show commands. The ship is then killed, which stops the spawners as
        // ADeathCostsALifeShowsGameOverAndStopsTheSpawners shows, so after 7.5 s no coin is left.
        string s = Jugar(Nivel(5, "int Coins 100"), "click funcionContinue", "tap 500 500", "wait 2.5", "show coin(Clone)", "hit NavePlayer Coin",
            "show coin(Clone)", "show coinLabel", "prefs Coins", "hit NavePlayer Asteroide", "wait 7.5", "show coin(Clone)");
        Assert.Contains("> hit NavePlayer Coin\n> show coin(Clone)\n> show coinLabel", s);
        Assert.Contains("text \"125\"", Visto(s, "coinLabel"));
        Assert.Equal("125", Pref(s, "Coins"));
        Assert.Equal(0, Cuantos(s, "coin(Clone)"));
    }

    [Fact]
    public void ShotsVanishOnHitsAndAfterFourSeconds()
    {
        // A click fires two shots. After one hits the boundary, an impact effect appears and at
        // least one shot is still listed at (4.5, 0.5, 14.4). After 4.1 s, past the 4-second
        // lifetime, none remain.
        string s = Jugar(Nivel(1), "click funcionContinue", "tap 500 500", "click disparoPlayer", "hit Limite DisparoNave", "show shotDefault(Clone)",
            "show efectoDisparo(Clone)", "wait 4.1", "show shotDefault(Clone)");
        Assert.Contains("> show shotDefault(Clone)\nshotDefault(Clone) [DisparoNave] active at (4.5, 0.5, 14.4)", s);
        Assert.Contains("efectoDisparo(Clone) [", s);
        Assert.Equal(0, Cuantos(s, "shotDefault(Clone)"));
    }

    [Fact]
    public void EnemyShotsTakeHealthOrShieldAndHazardsKillWithoutAShield()
    {
        // Partida gives 3 hits of health with a bar step of 0.334, so one enemy shot drops the bar
        // from 1 to 0.666 and spawns an explosion. An asteroid then destroys the ship outright,
        // leaving the bar at 0.
        string s = Jugar(Nivel(3), "click funcionContinue", "tap 500 500", "wait 7", "hit NavePlayer DisparoEnemigo", "show CargaBarraVidaNave", "show Explosion(Clone)",
            "hit NavePlayer Asteroide", "show Nave", "show CargaBarraVidaNave");
        Assert.Contains("CargaBarraVidaNave [CargaBarraVidaNave] active at (0, 0, 0): UISprite on fill 0.666", s);
        Assert.Contains("Explosion(Clone) [", s);
        Assert.Equal("", Visto(s, "Nave"));
        Assert.Contains("fill 0 ", Visto(s, "CargaBarraVidaNave"));
    }

    [Fact]
    public void AShieldTakesTheHitsAndOnBreakingTurnsTheShipsCollidersOn()
    {
        // playerShield 2 with a bar step of 0.5: the shield bar starts at 1, and an enemy shot
        // halves it while health stays at 1. An asteroid then breaks the shield, removing
        // shieldNave, spawning its explosion and turning the ship's MeshCollider and VidaNave on,
        // although Coin6 had kept them off.
        string s = Jugar(Nivel(3, "int Coin5 1", "int Coin6 1", "float playerShield 2", "float playerShieldBarra 0.5"), "click funcionContinue", "tap 500 500", "wait 7",
            "show shieldNave", "show shield", "hit shieldNave DisparoEnemigo", "show shield", "show CargaBarraVidaNave", "hit shieldNave Asteroide",
            "show shieldNave", "show shieldExplotion(Clone)", "show Nave");
        Assert.Contains("shieldNave [shieldNave] active at (2.5, 0, 15): BoxCollider on", s);
        Assert.Contains("shield [Untagged] active at (0, 0, 0): UISprite on fill 1 ", s);
        Assert.Contains("shield [Untagged] active at (0, 0, 0): UISprite on fill 0.5 ", s);
        Assert.Contains("fill 1 ", Visto(s, "CargaBarraVidaNave"));
        Assert.Equal("", Visto(s, "shieldNave"));
        Assert.Contains("shieldExplotion(Clone) [", s);
        Assert.Contains("MeshCollider on, VidaNave on", Visto(s, "Nave"));
    }

    [Fact]
    public void ADeathCostsALifeShowsGameOverAndStopsTheSpawners()
    {
        // In 31 s level 1 passes from 0.33 to 0.66 before the death. The lives go from 3 to 2, the
        // game-over panel and its music come up within 1.1 s, and the spawners are gone.
        // Checkpoint 0.66 is stored, and Retry restarts the bar there.
        string s = Jugar(Nivel(1, "float checkpoint 0.33"), "click funcionContinue", "tap 500 500", "wait 31", "hit NavePlayer Asteroide", "wait 1.1",
            "show vidas", "show panelGameOver", "show audioGameOver", "show SalidaEnemigos", "prefs oportunidades checkpoint", "click retry", "wait 0.1",
            "show cargaBarraProgreso");
        Assert.Contains("vidas [Untagged] active at (0, 0, 0): UILabel on text \"2\"", s);
        Assert.Contains("panelGameOver [Untagged] active at (0, 0, 0)", s);
        Assert.Contains("AudioSource on playing", Visto(s, "audioGameOver"));
        Assert.Equal(0, Cuantos(s, "SalidaEnemigos"));
        Assert.Equal("2", Pref(s, "oportunidades"));
        Assert.Equal("0.66", Pref(s, "checkpoint"));
        Assert.Contains("fill 0.66", Visto(s, "cargaBarraProgreso"));
    }

    [Fact]
    public void WithNoLivesLeftTheRetryRefillsThemFromAnEmptyBar()
    {
        // Losing the last life shows 0 lives. Retry refills them to 3, empties the bar and stores
        // checkpoint 0 in place of the saved 0.33.
        string s = Jugar(Nivel(1, "int oportunidades 1", "float checkpoint 0.33"), "click funcionContinue", "tap 500 500", "wait 2", "hit NavePlayer Asteroide",
            "show vidas", "click retry", "wait 0.1", "show vidas", "show cargaBarraProgreso", "prefs checkpoint");
        Assert.Contains("vidas [Untagged] active at (0, 0, 0): UILabel on text \"0\"", s);
        Assert.Contains("text \"3\"", Visto(s, "vidas"));
        Assert.Contains("fill 0 ", Visto(s, "cargaBarraProgreso"));
        Assert.Equal("0", Pref(s, "checkpoint"));
    }

    [Theory]
    [InlineData(1, "0.33", "16", "quit", "0.33")]
    [InlineData(1, "0.33", "31", "quit", "0.66")]
    [InlineData(1, "0", "10", "quit", "0")]
    [InlineData(10, "0.66", "42", "quit", "0.66")]
    [InlineData(1, "0.33", "16", "click backToMenu", "0.33")]
    [InlineData(1, "0.33", "31", "click backToMenu", "0.66")]
    [InlineData(10, "0.66", "42", "click backToMenu", "0.66")]
    [InlineData(1, "0.33", "16", "hit NavePlayer Asteroide", "0.33")]
    [InlineData(1, "0.66", "1", "hit NavePlayer Asteroide", "0.66")]
    [InlineData(1, "0", "10", "hit NavePlayer Asteroide", "0")]
    public void TheCheckpointIsTheLastThirdPassedAndABossLevelKeepsItWhileTheBossLives(int nivel, string checkpoint, string espera, string fin, string guardado)
    {
        // The save file is read back after the run, which always ends with "quit". From 0.33 on
        // level 1, 16 s is not enough to pass 0.66 but 31 s is; from 0, 10 s stays under the first
        // third. On boss level 10, 0.66 is kept after 42 s, when the bar is full but the boss
        // lives. Quitting, going back to the menu and dying all give the same values.
        string archivo = Partida("int currentLavel " + nivel, "float checkpoint " + checkpoint);
        Jugar("--seed 1 --prefs " + archivo, "click funcionContinue", "tap 500 500", "wait " + espera, fin, "quit");
        Assert.Contains("float checkpoint " + guardado, System.IO.File.ReadAllText(archivo));
    }

    [Fact]
    public void AFullBarCompletesTheLevelWithItsStars()
    {
        // Starting in the last third with 2 lives, 31 s fills the bar: two stars light, and within
        // 1.1 s the well-done panel and its music appear and the ship's collider goes off.
        // completo1 is set, goldenStar1 is 2, the current and highest levels move to 2, lives
        // refill to 3 and the checkpoint clears.
        string s = Jugar(Nivel(1, "float checkpoint 0.66", "int oportunidades 2"), "click funcionContinue", "tap 500 500", "wait 31", "show estrella2",
            "show estrella3", "wait 1.1", "show panelWellDone", "show audioWellDone", "show Nave",
            "prefs completo1 star3Op1 goldenStar1 currentLavel maxCurrentLavel oportunidades checkpoint");
        Assert.Contains("UI2DSprite on", Visto(s, "estrella2"));
        Assert.Contains("UI2DSprite off", Visto(s, "estrella3"));
        Assert.Contains("panelWellDone [panelWellDone] active at (0, 0, 0)", s);
        Assert.Contains("AudioSource on playing", Visto(s, "audioWellDone"));
        Assert.Contains("MeshCollider off", Visto(s, "Nave"));
        Assert.Equal("1", Pref(s, "completo1"));
        Assert.Equal("0", Pref(s, "star3Op1"));
        Assert.Equal("2", Pref(s, "goldenStar1"));
        Assert.Equal("2", Pref(s, "currentLavel"));
        Assert.Equal("2", Pref(s, "maxCurrentLavel"));
        Assert.Equal("3", Pref(s, "oportunidades"));
        Assert.Equal("0", Pref(s, "checkpoint"));
    }

    [Theory]
    [InlineData("False", 3, 0, 3, "3")]
    [InlineData("False", 1, 0, 1, "1")]
    [InlineData("False", 1, 3, 1, "3")]
    [InlineData("True", 5, 0, 3, "3")]
    [InlineData("True", 3, 0, 2, "2")]
    [InlineData("True", 1, 0, 1, "1")]
    public void StarsCountTheLivesLeftWithOrWithoutTheLivesUpgradeAndTheBestIsKept(string aumento, int vidas, int antes, int estrellas, string guardadas)
    {
        // Without the lives upgrade, the stars equal the lives left, 3 or 1. With it, 5 lives give
        // 3 stars, 3 give 2 and 1 gives 1. goldenStar1 keeps the best, so 1 star over a saved 3
        // stores 3. The loop checks all three star sprites.
        string s = Jugar(Nivel(1, "float checkpoint 0.66", "string aumetoDeOportunidades " + aumento, "int oportunidades " + vidas, "int goldenStar1 " + antes),
            "click funcionContinue", "tap 500 500", "wait 31", "show estrella1", "show estrella2", "show estrella3", "prefs goldenStar1");
        for (int n = 1; n <= 3; n++) Assert.Contains(n <= estrellas ? "UI2DSprite on" : "UI2DSprite off", Visto(s, "estrella" + n));
        Assert.Equal(guardadas, Pref(s, "goldenStar1"));
    }

    [Fact]
    public void Boss1EntersWhenTheBarIsFullFightsAndItsDeathCompletesTheLevel()
    {
        // Before play, Boss1 waits at x 25 with VidaBoss off, so the first hit finds no enabled
        // collider. After 42 s the bar is full and the boss moves in to x 9. Each round of 20
        // clicks stays under the 24 that overheat the bar, and 12 s lets it cool before the next
        // round.
        string s = Jugar(Nivel(10, "float checkpoint 0.66", "int Coins 100"), "click funcionContinue", "wait 0.1", "show Boss1(Clone)", "tap 500 500", "wait 42",
            "show Boss1(Clone)", "show BarraBoss", "click disparoPlayer", "hit Boss1 DisparoNave", "wait 6", "show Boss1(Clone)", "show BarraBoss", "show disparoBoss(Clone)",
            Repetir(4, Repetir(20, "click disparoPlayer", "hit Boss1 DisparoNave", "hit Boss1 DisparoNave"), "wait 12"), "show barraVidaBoss", "show damage1", "show damage2",
            Repetir(19, "click disparoPlayer", "hit Boss1 DisparoNave", "hit Boss1 DisparoNave"), "click disparoPlayer", "hit Boss1 DisparoNave",
            "click disparoPlayer", "hit Boss1 DisparoNave 2", "wait 0.1", "show Boss1(Clone)", "show coinLabel",
            "prefs MurioElBoss completo10 currentLavel");
        // Partida sets vidaBoss 200 and a bar step of 0.005, so 160 hits give 1 - 160 × 0.005 =
        // 0.2. Then 39 more hits make 199, and the last makes 200. The kill pays 1000 (100 to
        // 1100) and moves to level 11.
        Assert.Contains("Boss1(Clone) [Boss1] active at (25, 0, 15.34): Rigidbody velocity (0, 0, 0), TweenPosition off to (9, 0, 15.34), LimiteMovBoss on, VidaBoss off", s);
        Assert.Contains("no contact: Boss1 or DisparoNave has no enabled collider", s);
        Assert.Contains("BarraBoss [BarraBoss] active at (0, 450, 0)", s);
        Assert.Contains("Boss1(Clone) [Boss1] active at (9, ", s);
        Assert.Contains("VidaBoss on, Boss1WillAppear on, MoverBoss on, DisparoBoss1 on", s);
        Assert.True(Cuantos(s, "disparoBoss(Clone)") >= 4);
        Assert.Contains("barraVidaBoss [barraVidaBoss] active at (0, 450, 0): UISprite on fill 0.2", s);
        Assert.Contains("damage1 [Untagged] active", s);
        Assert.Contains("damage2 [Untagged] active", s);
        Assert.Equal(0, Cuantos(s, "Boss1(Clone)"));
        Assert.Contains("text \"1100\"", Visto(s, "coinLabel"));
        Assert.Equal("True", Pref(s, "MurioElBoss"));
        Assert.Equal("1", Pref(s, "completo10"));
        Assert.Equal("11", Pref(s, "currentLavel"));
    }

    [Fact]
    public void Boss2FollowsTheShipAndSpendsItsShieldBeforeItsHealth()
    {
        // Level 20 takes 62 s to fill the bar. Boss2 follows the ship's height at velocity 4, and
        // its turret follows too. With shieldBoss2 100 and a shield step of 0.01, 2 × 25 × 2 = 100
        // hits empty the shield while the health bar still reads 1. Then 5 × 20 × 2 = 200 hits
        // match vidaBoss 200.
        string s = Jugar(Nivel(20, "float checkpoint 0.66", "int oportunidades 2"), "click funcionContinue", "tap 500 500", "wait 62", "axis 1", "wait 1",
            "show Boss2(Clone)", "axis -1", "wait 0.25", "axis 0", "wait 3", "show Boss2(Clone)", "show torreta", "show ShieldBoss", "wait 5", "show laser(Clone)",
            Repetir(2, Repetir(25, "click disparoPlayer", "hit Boss2 DisparoNave", "hit Boss2 DisparoNave"), "wait 15"), "show ShieldBoss", "show barraVidaBoss",
            Repetir(5, Repetir(20, "click disparoPlayer", "hit Boss2 DisparoNave", "hit Boss2 DisparoNave"), "wait 12"), "show Boss2(Clone)",
            "prefs MurioElBoss completo20 currentLavel goldenStar20");
        Assert.Contains("Boss2(Clone) [Boss2] active at (9, 2.08, 15.34): Rigidbody velocity (0, 4, 0)", s);
        Assert.Contains("Boss2(Clone) [Boss2] active at (9, 1.12, 15.34)", s);
        Assert.Contains("VidaBoss on, Boss2WillAppear on, MoverBoss2 on, DisparoBoss off", s);
        Assert.Contains("torreta [Boss2] active at (9, 1.12, 15.34) turned (0, 1.12, 0)", s);
        Assert.Contains("ShieldBoss [ShieldBoss] active at (0, 0, 0): UISprite on fill 1 ", s);
        Assert.Contains("shield [ShieldBoss] active at (9, 1.12, 15.34): BoxCollider on", s);
        Assert.True(Cuantos(s, "laser(Clone)") >= 1);
        // Exactly one ShieldBoss line must be printed, at fill 0. As level 20 is the last,
        // currentLavel stays 20, and the two lives left give goldenStar20 2.
        Assert.Equal(new[] { "ShieldBoss [ShieldBoss] active at (0, 0, 0): UISprite on fill 0 alpha 1 color white width 0" }, Vistos(s, "ShieldBoss"));
        Assert.Contains("barraVidaBoss [barraVidaBoss] active at (0, 450, 0): UISprite on fill 1 ", s);
        Assert.Equal(0, Cuantos(s, "Boss2(Clone)"));
        Assert.Equal("1", Pref(s, "completo20"));
        Assert.Equal("20", Pref(s, "currentLavel"));
        Assert.Equal("2", Pref(s, "goldenStar20"));
    }

    [Fact]
    public void PauseStopsTimeAndFiringUntilResumed()
    {
        string s = Jugar(Nivel(1), "click funcionContinue", "tap 500 500", "wait 2", "click pausarJuego", "show asteroide(Clone)", "wait 1", "show asteroide(Clone)",
            "show labelComenzar", "show labelPausa", "click disparoPlayer", "click pausarJuego", "show labelComenzar", "show labelPausa", "click disparoPlayer",
            "show shotDefault(Clone)");
        // The first lines printed by the two asteroid shows, a second apart while paused, must be
        // identical, so nothing moved. Fire is refused while paused, and after resuming only the
        // second click's two shots exist.
        string[] lineas = s.Split('\n');
        int antes = System.Array.IndexOf(lineas, "> show asteroide(Clone)");
        Assert.Equal(lineas[antes + 1], lineas[System.Array.IndexOf(lineas, "> show asteroide(Clone)", antes + 1) + 1]);
        Assert.Contains("labelComenzar [Untagged] active at (0, 0, 0): UILabel on text \"Game paused\"", s);
        Assert.Contains("labelPausa [Untagged] active at (0, 0, 0): UILabel on text \"Continue\"", s);
        Assert.Contains("the button for disparoPlayer does nothing", s);
        Assert.Contains("UILabel off", Visto(s, "labelComenzar"));
        Assert.Contains("text \"Pause\"", Visto(s, "labelPausa"));
        Assert.Equal(2, Cuantos(s, "shotDefault(Clone)"));
    }

    [Fact]
    public void RetryAfterACompletedLevelReplaysItAndNextPlaysTheFollowingOne()
    {
        // Retry after a completed level replays level 1 while maxCurrentLavel keeps 2. In a second
        // run, Next plays level 2.
        string s = Jugar(Nivel(1, "float checkpoint 0.66"), "click funcionContinue", "tap 500 500", "wait 31", "click retry", "wait 0.1", "show currentLavelCount",
            "prefs currentLavel maxCurrentLavel");
        Assert.Contains("Analytics: RetryGame", s);
        Assert.Contains("text \"1\"", Visto(s, "currentLavelCount"));
        Assert.Equal("1", Pref(s, "currentLavel"));
        Assert.Equal("2", Pref(s, "maxCurrentLavel"));
        s = Jugar(Nivel(1, "float checkpoint 0.66"), "click funcionContinue", "tap 500 500", "wait 31", "click nextLevel", "wait 0.1", "show currentLavelCount");
        Assert.Contains("Analytics: NextLevel", s);
        Assert.Contains("text \"2\"", Visto(s, "currentLavelCount"));
    }

    [Fact]
    public void BackToMenuFromAPauseSavesTheCheckpointAndResumesTime()
    {
        // After 16 s from 0.33 the bar has not passed 0.66, so leaving from the pause stores 0.33.
        // Continue restarts there, and within a second the bar moves to 0.341, which shows time
        // runs again after going through the menu.
        string s = Jugar(Nivel(1, "float checkpoint 0.33"), "click funcionContinue", "tap 500 500", "wait 16", "click pausarJuego", "click backToMenu",
            "prefs checkpoint", "click funcionContinue", "tap 500 500", "wait 1", "show cargaBarraProgreso");
        Assert.Contains("Scene loaded: MenuPrincipal", s);
        Assert.Equal("0.33", Pref(s, "checkpoint"));
        Assert.Contains("fill 0.341", Visto(s, "cargaBarraProgreso"));
    }
}
