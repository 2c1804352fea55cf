// The scene "1", every level (PlayerPrefs currentLavel says which): the ship, the spawners, the HUD,
// the panels, the prefabs and both bosses, wired as src/ looks them up. Nothing here has art.
using UnityEngine;
using static Escena;

static class Nivel
{
    /// <summary>
    /// Builds a bare object with the given name and tag, and returns what Engine.Prefab makes of
    /// it.
    /// </summary>
    static GameObject Prefab(string nombre, string tag = "Untagged") => Engine.Prefab(Objeto(nombre, tag));

    /// <summary>A body for the physics stand-in: a Rigidbody and a collider.</summary>
    static GameObject Cuerpo(string nombre, string tag)
    {
        GameObject g = Objeto(nombre, tag);
        g.AddComponent<Rigidbody>();
        g.AddComponent<BoxCollider>();
        return g;
    }

    /// <summary>
    /// Position and rotation are local to padre; with no padre the object stays at the root, so the
    /// values act as world values.
    /// </summary>
    static Transform Punto(string nombre, GameObject padre, Vector3 donde, Quaternion giro)
    {
        Transform t = Objeto(nombre, padre: padre).transform;
        t.localPosition = donde;
        t.localRotation = giro;
        return t;
    }

    /// <summary>
    /// padre may be null, as it is for labelComenzar, which then sits at the root of the scene.
    /// </summary>
    static UILabel Etiqueta(string nombre, GameObject padre, string texto)
    {
        UILabel label = Objeto(nombre, padre: padre).AddComponent<UILabel>();
        label.text = texto;
        return label;
    }

    public static void Construir()
    {
        // Clearing the shared button list drops the menu's buttons, so Click matches only the
        // buttons registered below.
        Botones.Clear();
        GameObject camara = Objeto("Main Camera", "MainCamera");
        // 20 units in front of the ship's plane (z 15); the view spans the ship's band, -5..5 at that
        // plane, from the ship to the boss.
        camara.transform.position = new Vector3(7f, 0f, -5f);
        camara.AddComponent<Camera>().fieldOfView = 30.54f;
        camara.AddComponent<CambiarCamaraAspect>();
        // Has no parts of its own; it only carries the level's scripts.
        GameObject nivel = Objeto("Nivel");

        // Prefabs: effects, shots, hazards and the two bosses.
        GameObject explosion = Prefab("Explosion"), efectoShield = Prefab("playerShieldDamage"), efectoCoin = Prefab("efectoCoin");
        GameObject efectoDisparo = Prefab("efectoDisparo"), efectoDisparoEnemigo = Prefab("efectoDisparoEnemigo");
        GameObject efectoShieldEnemigo = Prefab("enemyShieldDamage"), efectoShieldBoss = Prefab("bossShieldDamage");
        GameObject explosionParticula = Prefab("ExplosionParticula"), explosionFinal = Prefab("ExplosionFinal");
        GameObject shieldExplotion = Prefab("shieldExplotion"), indicador = Prefab("activityIndicator");

        // As a local function it uses the shield and shot effects created above. Player shots are
        // tagged DisparoNave and carry the effects for hitting an enemy's shield or a boss's
        // shield.
        GameObject DisparoNave(string nombre)
        {
            GameObject d = Cuerpo(nombre, "DisparoNave");
            DestruirDisparos destruir = d.AddComponent<DestruirDisparos>();
            destruir.enemyShieldDamageEffect = efectoShieldEnemigo;
            destruir.bossShieldDamageEffect = efectoShieldBoss;
            d.AddComponent<EfectoDestruirDisparo>().efecto = efectoDisparo;
            return Engine.Prefab(d);
        }
        // Enemy shots take the ship's shield effect. The tag defaults to DisparoEnemigo, and the
        // boss laser passes "Misil" instead.
        GameObject DisparoEnemigo(string nombre, string tag = "DisparoEnemigo")
        {
            GameObject d = Cuerpo(nombre, tag);
            d.AddComponent<DestriurDisparoEnemigo>().playerShieldDamageEffect = efectoShield;
            d.AddComponent<EfectoDisparoEnemigo>().efecto = efectoDisparoEnemigo;
            return Engine.Prefab(d);
        }

        GameObject asteroide = Cuerpo("asteroide", "Asteroide");
        asteroide.AddComponent<MoverEnemigos>();
        asteroideVida vidaAsteroide = asteroide.AddComponent<asteroideVida>();
        vidaAsteroide.Explosion = explosion;
        vidaAsteroide.playerShieldDamageEffect = efectoShield;
        // The value that Engine.Prefab returns is not kept here; the asteroide reference itself is
        // what TirarAsteroides gets below as its only hazard.
        Engine.Prefab(asteroide);

        // The four enemy shots are built once and shared by both enemy kinds, which read them from
        // this array.
        GameObject[] disparosEnemigos = { DisparoEnemigo("disparoEnemigo1"), DisparoEnemigo("disparoEnemigo2"), DisparoEnemigo("disparoEnemigo3"), DisparoEnemigo("disparoEnemigo4") };
        GameObject Enemigo(string nombre, bool conShield)
        {
            GameObject e = Cuerpo(nombre, "NaveEnemiga");
            e.AddComponent<MoverNaveEnemiga>();
            e.AddComponent<LimiteMovEnemigo>();
            e.AddComponent<NaveEnemigaVida>().Explosion = explosion;
            DisparoEnemigo disparo = e.AddComponent<DisparoEnemigo>();
            disparo.shotEnemigo = disparosEnemigos[0];
            disparo.shot2 = disparosEnemigos[1];
            disparo.shot3 = disparosEnemigos[2];
            disparo.shot4 = disparosEnemigos[3];
            // Both cannons sit one unit along -x from the enemy, half a unit to either side in y.
            disparo.cañonDerecho = Punto("cañonDerecho", e, new Vector3(-1f, -0.5f, 0f), Quaternion.identity);
            disparo.cañonIzquierdo = Punto("cañonIzquierdo", e, new Vector3(-1f, 0.5f, 0f), Quaternion.identity);
            disparo.NaveEnemiga = e.transform;
            // Only enemigo2 gets this child, a collider tagged shieldEnemigo.
            if (conShield) Objeto("shieldEnemigo", "shieldEnemigo", e).AddComponent<BoxCollider>();
            return Engine.Prefab(e);
        }
        GameObject enemigo1 = Enemigo("enemigo1", false), enemigo2 = Enemigo("enemigo2", true);

        GameObject coin = Cuerpo("coin", "Coin");
        coin.AddComponent<moverCoin>();
        coin.AddComponent<destruirCoin>().efecto = efectoCoin;
        Engine.Prefab(coin);

        GameObject meteoro = Cuerpo("meteoro", "Meteoro");
        meteoro.AddComponent<MoverEnemigos>();
        MeteoroVida vidaMeteoro = meteoro.AddComponent<MeteoroVida>();
        vidaMeteoro.ExplosionFinal = explosionFinal;
        vidaMeteoro.ExplosionParticula = explosionParticula;
        vidaMeteoro.playerShieldDamage = efectoShield;
        Engine.Prefab(meteoro);

        GameObject disparoBoss = DisparoEnemigo("disparoBoss"), laser = DisparoEnemigo("laser", "Misil");
        GameObject Boss(string tag)
        {
            // The boss is named and tagged alike, and its casco and ala children share the tag, so
            // a lookup by that tag finds the body and both mesh colliders.
            GameObject b = Objeto(tag, tag);
            b.AddComponent<Rigidbody>();
            // From and to are both (25, 0, 15.34) over 3 seconds, so the tween as set here moves
            // nothing, and it starts disabled.
            Tween(b.AddComponent<TweenPosition>(), new Vector3(25f, 0f, 15.34f), new Vector3(25f, 0f, 15.34f), 3f);
            Objeto("casco", tag, b).AddComponent<MeshCollider>();
            Objeto("ala", tag, b).AddComponent<MeshCollider>();
            b.AddComponent<LimiteMovBoss>();
            VidaBoss vida = b.AddComponent<VidaBoss>();
            vida.ExplosionDamage = explosion;
            vida.ExplosionFinal = explosionFinal;
            vida.damage1 = Objeto("damage1", padre: b);
            vida.damage2 = Objeto("damage2", padre: b);
            vida.damage1.SetActive(false);
            vida.damage2.SetActive(false);
            vida.enabled = false;
            return b;
        }
        GameObject boss1 = Boss("Boss1");
        boss1.AddComponent<Boss1WillAppear>();
        boss1.AddComponent<MoverBoss>().enabled = false;
        // Of Boss1's own scripts only Boss1WillAppear is left enabled; MoverBoss and DisparoBoss1
        // start off.
        DisparoBoss1 disparoBoss1 = boss1.AddComponent<DisparoBoss1>();
        disparoBoss1.shot = disparoBoss;
        // These cannons sit one unit along -x and one unit to either side in y, twice as wide as
        // the small enemies' half unit.
        disparoBoss1.cañonDerecho = Punto("cañonDerecho", boss1, new Vector3(-1f, -1f, 0f), Quaternion.identity);
        disparoBoss1.cañonIzquierdo = Punto("cañonIzquierdo", boss1, new Vector3(-1f, 1f, 0f), Quaternion.identity);
        disparoBoss1.NaveEnemiga = boss1.transform;
        disparoBoss1.enabled = false;
        Engine.Prefab(boss1);

        GameObject boss2 = Boss("Boss2");
        boss2.AddComponent<Boss2WillAppear>();
        boss2.AddComponent<MoverBoss2>().enabled = false;
        // This is the VidaBoss that Boss made, fetched again so Boss2's shield can be added to it.
        VidaBoss vidaBoss2 = boss2.GetComponent<VidaBoss>();
        // This shield is tagged ShieldBoss, like the HUD sprite below, so a lookup of ShieldBoss
        // matches both.
        vidaBoss2.shield = Objeto("shield", "ShieldBoss", boss2);
        vidaBoss2.shield.AddComponent<BoxCollider>();
        vidaBoss2.shield.SetActive(false);
        Objeto("torreta", "Boss2", boss2).AddComponent<moverTorretaBoss2>();
        DisparoBoss disparoBoss2 = boss2.AddComponent<DisparoBoss>();
        disparoBoss2.shot = disparoBoss;
        disparoBoss2.shotLaser = laser;
        disparoBoss2.shotSpawnDer = Punto("shotSpawnDer", boss2, new Vector3(-1f, -1f, 0f), Quaternion.identity);
        disparoBoss2.shotSpawnIzq = Punto("shotSpawnIzq", boss2, new Vector3(-1f, 1f, 0f), Quaternion.identity);
        // The missile point is two units along -x on the centre line, ahead of the side points at
        // one unit.
        disparoBoss2.shotSpawnMisil = Punto("shotSpawnMisil", boss2, new Vector3(-2f, 0f, 0f), Quaternion.identity);
        disparoBoss2.NaveEnemiga = boss2.transform;
        disparoBoss2.enabled = false;
        Engine.Prefab(boss2);

        // The HUD.
        UISprite barraProgreso = Objeto("cargaBarraProgreso", "cargaBarraProgreso").AddComponent<UISprite>();
        // The progress, shield and shot bars start empty at fill 0; the life bar keeps whatever
        // fill the sprite starts with.
        barraProgreso.fillAmount = 0f;
        UISprite barraVida = Objeto("CargaBarraVidaNave", "CargaBarraVidaNave").AddComponent<UISprite>();
        UISprite barraShield = Objeto("shield").AddComponent<UISprite>();
        barraShield.fillAmount = 0f;
        UISprite barraDisparo = Objeto("barraDisparo").AddComponent<UISprite>();
        barraDisparo.fillAmount = 0f;
        GameObject barraBoss = Objeto("BarraBoss", "BarraBoss");
        // The boss bar waits at y 700, and its tween ends at y 450.
        Tween(barraBoss.AddComponent<TweenPosition>(), new Vector3(0f, 700f, 0f), new Vector3(0f, 450f, 0f));
        Objeto("barraVidaBoss", "barraVidaBoss", barraBoss).AddComponent<UISprite>();
        Objeto("ShieldBoss", "ShieldBoss").AddComponent<UISprite>().fillAmount = 0f;
        Objeto("PanelScore", "PanelScore").AddComponent<UISprite>();
        Objeto("PanelVida", "PanelVida").AddComponent<UISprite>();
        Objeto("Limite", "Limite").AddComponent<BoxCollider>();
        GameObject panelTips = Objeto("PanelTips", "PanelTips");
        panelTips.AddComponent<UISprite>();
        // The tips panel rests at y 0 and its tween moves it to y -400; its label starts empty.
        Tween(panelTips.AddComponent<TweenPosition>(), Vector3.zero, new Vector3(0f, -400f, 0f));
        UILabel labelTip = Etiqueta("labelTip1", panelTips, "");
        // Starts with "Tap to start". It is later also handed to FuncionesDelMenu and used as the
        // language script's msjStar.
        UILabel labelComenzar = Etiqueta("labelComenzar", null, "Tap to start");

        // The ship.
        GameObject nave = Objeto("Nave", "NavePlayer");
        nave.AddComponent<Rigidbody>();
        // All three ship colliders start disabled and the shield object is inactive, so at the
        // start the ship has no enabled collider.
        nave.AddComponent<MeshCollider>().enabled = false;
        Objeto("casco", "NavePlayer", nave).AddComponent<MeshCollider>().enabled = false;
        Objeto("alas", "NavePlayer", nave).AddComponent<MeshCollider>().enabled = false;
        GameObject shieldNave = Objeto("shieldNave", "shieldNave", nave);
        shieldNave.AddComponent<BoxCollider>();
        shieldNave.SetActive(false);
        VidaNave vidaNave = nave.AddComponent<VidaNave>();
        vidaNave.Explosion = explosion;
        vidaNave.PosicionNave = nave.transform;
        vidaNave.barraVida = barraVida;
        vidaNave.shield = barraShield;
        vidaNave.shieldNave = shieldNave;
        vidaNave.shieldExplotion = shieldExplotion;
        nave.AddComponent<MoverConAcelerometro>();
        Mover mover = nave.AddComponent<Mover>();
        LimiteMovimiento limite = nave.AddComponent<LimiteMovimiento>();
        MoverConBotones moverBotones = nave.AddComponent<MoverConBotones>();
        moverBotones.nave = nave;
        // All three movers start off, and ComenzarJuego receives each of them below.
        mover.enabled = limite.enabled = moverBotones.enabled = false;
        // A 90° turn about y maps local forward (+z) to +x, so the cannons given this rotation
        // face +x.
        Quaternion haciaDelante = Quaternion.Euler(0f, 90f, 0f);

        // The game controller.
        GameObject control = Objeto("GameController", "GameController");
        control.AddComponent<AudioSource>();
        // Coins gets from Piezas every widget, collider, tween and audio field it still lacks.
        Piezas(control.AddComponent<Coins>());
        DisparoPlayer disparo = control.AddComponent<DisparoPlayer>();
        disparo.shotDefault = DisparoNave("shotDefault");
        disparo.shot = DisparoNave("shot");
        disparo.shot2 = DisparoNave("shot2");
        disparo.shot3 = DisparoNave("shot3");
        // DisparoPlayer sits on the controller, but its cannon points are children of the ship, so
        // they move with it. The front pair is at x 0.5, y ±0.5; the second pair is further out at
        // y ±1 and a little behind at x 0.25.
        disparo.cañonDerecho = Punto("cañonDerecho", nave, new Vector3(0.5f, -0.5f, 0f), haciaDelante);
        disparo.cañonIzquierdo = Punto("cañonIzquierdo", nave, new Vector3(0.5f, 0.5f, 0f), haciaDelante);
        disparo.cañonDerecho2 = Punto("cañonDerecho2", nave, new Vector3(0.25f, -1f, 0f), haciaDelante);
        disparo.cañonIzquierdo2 = Punto("cañonIzquierdo2", nave, new Vector3(0.25f, 1f, 0f), haciaDelante);
        disparo.navePlayer = nave.transform;
        disparo.barraDisparo = barraDisparo;
        control.AddComponent<MostrarAds>();
        control.AddComponent<aplicarOpciones>();

        // The spawners, off until the start tap.
        GameObject salida = Objeto("SalidaEnemigos");
        TirarAsteroides asteroides = salida.AddComponent<TirarAsteroides>();
        // The asteroid is the only hazard here; both hazard spawners use a spawnValues of y 4.5.
        asteroides.hazards = new[] { asteroide };
        asteroides.spawnValues = new Vector3(0f, 4.5f, 0f);
        TirarEnemigos enemigos = salida.AddComponent<TirarEnemigos>();
        // Three empty slots; TirarEnemigos also gets the two enemy prefabs in fields of their own.
        enemigos.hazards = new GameObject[3];
        enemigos.spawnValues = new Vector3(0f, 4.5f, 0f);
        enemigos.enemigo1 = enemigo1;
        enemigos.enemigo2 = enemigo2;
        TirarCoins coins = salida.AddComponent<TirarCoins>();
        coins.coin = coin;
        // The coin and meteor points sit at x 20, z 15.6 under SalidaEnemigos; the coin point's
        // -90° turn about y aims its forward at -x.
        coins.cañon = Punto("cañonCoins", salida, new Vector3(20f, 0f, 15.6f), Quaternion.Euler(0f, -90f, 0f));
        coins.range1 = 1f;
        coins.range2 = 3f;
        coins.startWait = 2f;
        DisparoMeteoro meteoros = salida.AddComponent<DisparoMeteoro>();
        meteoros.meteoro = meteoro;
        meteoros.cañon = Punto("cañonMeteoros", salida, new Vector3(20f, 0f, 15.6f), Quaternion.identity);
        meteoros.range1 = 1f;
        meteoros.range2 = 4f;
        meteoros.startWait = 3f;
        // TirarCoins is not among the spawners switched off here.
        asteroides.enabled = enemigos.enabled = meteoros.enabled = false;

        // The level's scripts, in the order their Starts need.
        nivel.AddComponent<ConfiguracionInicialEnemigos>();
        // Before the bar is set from the checkpoint, which it clears when no lives are left.
        VidasJugador vidas = nivel.AddComponent<VidasJugador>();
        vidas.nave = vidaNave;
        // ComenzarJuego receives the spawners, the coin spawner, the ship and its movers, the
        // start label, the tips panel, the fire button and both bosses.
        ComenzarJuego comenzar = nivel.AddComponent<ComenzarJuego>();
        comenzar.panelTips = panelTips;
        comenzar.tirarMeteoro = meteoros;
        comenzar.tirarAsteroide1 = asteroides;
        comenzar.tirarEnemigos1 = enemigos;
        comenzar.coinsExtra = coins;
        comenzar.labelComenzar = labelComenzar;
        comenzar.vidaNave = vidaNave;
        comenzar.nave = nave;
        comenzar.moverBotones = moverBotones;
        comenzar.moverTeclas = mover;
        comenzar.limiteMov = limite;
        comenzar.boss1 = boss1;
        comenzar.boss2 = boss2;
        nivel.AddComponent<ComenzarTiempo>();
        nivel.AddComponent<Checkpoint>().nave = vidaNave;
        GameOver gameOver = nivel.AddComponent<GameOver>();
        gameOver.naveVida = vidaNave;
        gameOver.nave = nave;
        gameOver.SalidaEnemigos = salida;
        IsLevelComplete completo = nivel.AddComponent<IsLevelComplete>();
        // The star-status script lives on Nivel but starts disabled; IsLevelComplete holds the
        // reference to it.
        completo.scoreStatus = nivel.AddComponent<setStarsScoreStatus>();
        completo.scoreStatus.enabled = false;
        ShowStarsScore estrellas = nivel.AddComponent<ShowStarsScore>();
        estrellas.Nave = nave;
        FuncionesDelMenu funciones = nivel.AddComponent<FuncionesDelMenu>();
        // The chained assignment gives both of FuncionesDelMenu's sprite fields the one progress
        // bar.
        funciones.spriteBarraProgreso = funciones.barraProgreso = barraProgreso;
        funciones.comenzar = comenzar;
        funciones.activityIndicator = indicador;
        funciones.labelComenzar = labelComenzar;
        SelectLenguajePrincipal idioma = nivel.AddComponent<SelectLenguajePrincipal>();
        nivel.AddComponent<ShowTipsLoadingScene>().labelTip1 = labelTip;
        AjustarPanelWellDone ajustar = nivel.AddComponent<AjustarPanelWellDone>();
        nivel.AddComponent<cambiarTamañoPanel>();
        nivel.AddComponent<posicionEnPantalla>().Nave = nave.transform;
        nivel.AddComponent<botonesNativosAndroid>();

        // The buttons and panels.
        GameObject pausa = Boton("btnPause", funciones, "pausarJuego", "btnPause");
        idioma.labelPausa = Etiqueta("labelPausa", pausa, "Pause");
        GameObject botonDisparo = Boton("btnDisparo", disparo, "disparoPlayer", "btnDisparo");
        // One collider is shared by ComenzarJuego and FuncionesDelMenu, so either script can turn
        // the fire button on or off.
        comenzar.botonDisparoNave = funciones.colliderBotonDisparo = botonDisparo.GetComponent<BoxCollider>();
        idioma.labelHome = Etiqueta("labelHome", Boton("Home", funciones, "backToMenu"), "Menu");
        idioma.msjStar = labelComenzar;

        GameObject panelWellDone = Objeto("panelWellDone", "panelWellDone");
        // The well-done panel waits at y 800, and its tween brings it to y 0.
        Tween(panelWellDone.AddComponent<TweenPosition>(), new Vector3(0f, 800f, 0f), Vector3.zero);
        // These stars are set before the closing Piezas call, which leaves set fields alone, so
        // they stay enabled rather than hidden like the stars Piezas would make.
        estrellas.estrella1 = Objeto("estrella1", padre: panelWellDone).AddComponent<UI2DSprite>();
        estrellas.estrella2 = Objeto("estrella2", padre: panelWellDone).AddComponent<UI2DSprite>();
        estrellas.estrella3 = Objeto("estrella3", padre: panelWellDone).AddComponent<UI2DSprite>();
        ajustar.btnRetry = Boton("btnRetry", funciones, "retry", padre: panelWellDone);
        ajustar.btnRetry.transform.localPosition = new Vector3(-150f, -200f, 0f);
        idioma.retry2 = Etiqueta("retry2", ajustar.btnRetry, "Retry");
        ajustar.btnNext = Boton("btnNext", funciones, "nextLevel", padre: panelWellDone);
        ajustar.btnNext.transform.localPosition = new Vector3(150f, -200f, 0f);
        idioma.next = Etiqueta("next", ajustar.btnNext, "Next");

        GameObject panelGameOver = Objeto("panelGameOver");
        vidas.tweenGameOver = panelGameOver.AddComponent<TweenPosition>();
        // The game-over panel waits at y -800, and its tween brings it to y 0.
        Tween(vidas.tweenGameOver, new Vector3(0f, -800f, 0f), Vector3.zero);
        // This button and the well-done Retry both call retry; Click uses the first of them that
        // is active with its collider on.
        idioma.retry = Etiqueta("retry", Boton("btnRetryGameOver", funciones, "retry", padre: panelGameOver), "Retry");

        // Piezas runs last, so it only creates objects for the fields of these three scripts that
        // were not wired above.
        foreach (MonoBehaviour c in new MonoBehaviour[] { vidas, estrellas, idioma }) Piezas(c);
    }
}
