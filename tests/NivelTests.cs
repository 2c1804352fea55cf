// Jobs 17-30 of shared/jobs.md: the scene "1", every level, played through the host.
using System.Linq;
using Xunit;
using static Juego;

public class NivelTests
{
    static string Nivel(int n, params string[] mas) => "--seed 1 --prefs " + Partida(new[] { "int currentLavel " + n }.Concat(mas).ToArray());

    [Fact]
    public void TheFirstTapAwayFromTheEdgesStartsTheLevel()
    {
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
        string s = Jugar(Nivel(nivel), "click funcionContinue", "tap 500 500", "wait 8", "show asteroide(Clone)", "show enemigo1(Clone)", "show coin(Clone)", "show meteoro(Clone)");
        Assert.Contains("asteroide(Clone) [", s);
        Assert.Equal(enemigos, s.Contains("enemigo1(Clone) ["));
        Assert.Equal(coins, s.Contains("coin(Clone) ["));
        Assert.Equal(meteoros, s.Contains("meteoro(Clone) ["));
    }

    [Fact]
    public void WithTheShieldItemTheShipsCollidersStayOffAndTouchPlatformsSteerByTouch()
    {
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
        string s = JugarEn(idioma, Nivel(7), "click funcionContinue", "wait 0.1", "show currentLavelCount", "show labelTip1", "wait 3.5", "show labelTip1", "show progreso", "prefs tipText");
        Assert.Contains("text \"7\"", Visto(s, "currentLavelCount"));
        Assert.Contains("text \"" + consejo + "\"", Visto(s, "labelTip1"));
        Assert.Equal("1", Pref(s, "tipText"));
        Assert.Equal(idioma.StartsWith("es"), Visto(s, "progreso").Contains(progreso));
    }

    [Fact]
    public void TheTipsWrapAfterTheSeventh()
    {
        string s = Jugar(Nivel(1, "int tipText 6"), "click funcionContinue", "wait 3.5", "show labelTip1", "prefs tipText");
        Assert.Contains("text \"Make a single tap on screen to shot.\"", Visto(s, "labelTip1"));
        Assert.Equal("0", Pref(s, "tipText"));
    }

    [Fact]
    public void OnASpanishSystemTheHudIsInSpanish()
    {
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
        string s = Jugar(Nivel(10) + " --screen " + pantalla, "click funcionContinue", "wait 0.1", "show Nave", "show Boss1");
        Assert.Contains("Nave [NavePlayer] active at " + nave, s);
        Assert.Contains("TweenPosition off to " + boss, s);
    }

    [Fact]
    public void OnTheLastLevelTheWellDonePanelHasNoNextAndRetryIsCentred()
    {
        string s = Jugar(Nivel(20), "click funcionContinue", "wait 0.1", "show btnNext", "show btnRetry");
        Assert.Equal("", Visto(s, "btnNext"));
        Assert.Contains("active at (0, 600, 0)", Visto(s, "btnRetry"));
        s = Jugar(Nivel(19), "click funcionContinue", "wait 0.1", "show btnRetry");
        Assert.Contains("active at (-150, 600, 0)", Visto(s, "btnRetry"));
    }

    [Fact]
    public void TheKeyboardMovesTheShipWithinItsLimits()
    {
        string s = Jugar(Nivel(1), "click funcionContinue", "tap 500 500", "axis 1", "wait 0.25", "show Nave", "wait 2", "show Nave", "axis -1", "wait 3", "show Nave");
        Assert.Contains("Nave [NavePlayer] active at (2.5, 2.88, 15) turned (24, 0, 0): Rigidbody velocity (0, 12, 0)", s);
        Assert.Contains("Nave [NavePlayer] active at (2.5, 4.24, 15)", s);
        Assert.Contains("active at (2.5, -5.14, 15)", Visto(s, "Nave"));
    }

    [Fact]
    public void ATouchBehindTheShipDragsItAndATiltMovesIt()
    {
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
        string s = Jugar(Nivel(1, compra), "click funcionContinue", "tap 500 500", "click disparoPlayer", "show " + disparo, "show barraDisparo");
        Assert.Equal(cuantos, Cuantos(s, disparo));
        Assert.Contains("fill 0.039", Visto(s, "barraDisparo"));
    }

    [Fact]
    public void TheHeatBarStopsFiringAbove90PercentAndCoolsOver15Seconds()
    {
        string s = Jugar(Nivel(1), "click funcionContinue", "tap 500 500", Repetir(30, "click disparoPlayer"), "show shotDefault(Clone)", "show barraDisparo",
            "wait 15", "show barraDisparo");
        Assert.Equal(48, Cuantos(s, "shotDefault(Clone)"));
        Assert.Contains("barraDisparo [Untagged] active at (0, 0, 0): UISprite on fill 0.9", s);
        Assert.Contains("fill 0 ", Visto(s, "barraDisparo"));
    }
}
