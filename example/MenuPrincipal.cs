// The scene "MenuPrincipal": the menu, the level list and the shop, wired as src/ looks them up.
using UnityEngine;
using static Escena;

static class MenuPrincipal
{
    public static void Construir()
    {
        // Botones is static and shared by both scenes, so it is emptied first; otherwise Click
        // could still match buttons from the scene left behind.
        Botones.Clear();
        GameObject camara = Objeto("Main Camera", "MainCamera");
        camara.AddComponent<Camera>();
        camara.AddComponent<CambiarCamaraAspect>();
        // One indicator object, given below to both the menu script and the level-list script
        // through a chained assignment.
        GameObject indicador = Engine.Prefab(Objeto("activityIndicator"));

        GameObject control = Objeto("GameController", "GameController");
        control.AddComponent<AudioSource>();
        control.AddComponent<MostrarAds>();
        FuncionBotonesMenuPrincipal menu = control.AddComponent<FuncionBotonesMenuPrincipal>();
        FuncionesBotonesLavels niveles = control.AddComponent<FuncionesBotonesLavels>();
        aplicarOpciones opciones = control.AddComponent<aplicarOpciones>();
        control.AddComponent<inicializarAd>();
        control.AddComponent<MostrarGoogleAds>();
        menu.activityIndicator = niveles.activityIndicator = indicador;

        GameObject sonido = Boton("Sound", opciones, "disableSound");
        opciones.soundCheck = Objeto("soundCheck", padre: sonido).AddComponent<UISprite>();
        Objeto("Pantalla").AddComponent<cambiarTamañoPanel>().botonSonido = sonido.transform;
        Objeto("PanelInferiorMenu", "PanelInferiorMenu").AddComponent<UISprite>();

        scroll paneles = Objeto("Paneles").AddComponent<scroll>();
        // Piezas must run before the Tween calls, because it is what fills tweenMenu, tweenLevels
        // and tweenInventory, which would otherwise still be null. The menu rests at x 0 and
        // slides to -1200, while the level and shop panels wait at x 1200 and slide to 0.
        Piezas(paneles);
        Tween(paneles.tweenMenu, Vector3.zero, new Vector3(-1200f, 0f, 0f));
        Tween(paneles.tweenLevels, new Vector3(1200f, 0f, 0f), Vector3.zero);
        Tween(paneles.tweenInventory, new Vector3(1200f, 0f, 0f), Vector3.zero);
        Boton("btnPanelMenu", paneles, "scrollMenu", "btnPanelMenu");
        Boton("btnPanelLevels", paneles, "scrollLevels", "btnPanelLevels");
        Boton("btnPanelInventario", paneles, "scrollInventory", "btnPanelInventario");

        GameObject continuar = Boton("Continue", menu, "funcionContinue", "btnContinue");
        // Continue starts with its collider off and a grey sprite, so "click funcionContinue"
        // reports it off for as long as that collider stays disabled.
        continuar.GetComponent<BoxCollider>().enabled = false;
        Gris(continuar);
        GameObject nuevo = Boton("New", menu, "funcionNewGame");
        menu.colliderBotonNew = nuevo.GetComponent<BoxCollider>();
        menu.colorBotonNew = nuevo.AddComponent<UISprite>();
        menu.colliderBotonCalificar = Boton("Rate", menu, "rateAppOnline").GetComponent<BoxCollider>();
        GameObject salir = Boton("Quit", menu, "funcionQuit");
        menu.colliderBotonQuit = salir.GetComponent<BoxCollider>();
        menu.colorBotonQuit = salir.AddComponent<UISprite>();
        // New and Quit are wired before this call, and Piezas fills only the fields that are still
        // null, so it leaves those two alone and gives the remaining fields objects of their own.
        Piezas(menu);
        Tween(menu.tweenMsgNewGame, new Vector3(0f, -800f, 0f), Vector3.zero);
        Tween(menu.tweenQuit, new Vector3(0f, -800f, 0f), Vector3.zero);
        // Both dialogs have a Yes and a No button; Click looks buttons up by method, not by name,
        // so the shared names do not clash.
        Boton("Yes", menu, "funcionYesNewGame", padre: menu.tweenMsgNewGame.gameObject);
        Boton("No", menu, "funcionNoNewGame", padre: menu.tweenMsgNewGame.gameObject);
        Boton("Yes", menu, "funcionYesQuit", padre: menu.tweenQuit.gameObject);
        Boton("No", menu, "funcionNoQuit", padre: menu.tweenQuit.gameObject);

        Piezas(Objeto("Idioma").AddComponent<SelectLenguaje>());

        verificarNiveles candados = Objeto("Niveles").AddComponent<verificarNiveles>();
        Piezas(candados);
        Boton("Level1", niveles, "botonPlay1");
        // Piezas made coll2 to coll20 disabled, because their names start with "coll", so each of
        // these level buttons does nothing until its collider is turned on. Level1 gets a fresh
        // collider that is on from the start.
        for (int n = 2; n <= 20; n++) Boton(Campo<BoxCollider>(candados, "coll" + n), niveles, "botonPlay" + n);
        Piezas(Objeto("Estrellas").AddComponent<ShowGoldenStar>());

        VerificarCoins tienda = Objeto("Tienda").AddComponent<VerificarCoins>();
        // The prefix keeps the shop's objects, such as shop.coll1, apart from the level list's
        // coll1.
        Piezas(tienda, "shop.");
        string[] compras = { "buyItem", "buyItem1", "buyItem2", "buyItem3", "buyItem4", "buyItem5", "buyItem6" };
        // The n-th collider calls compras[n - 1]: coll1 calls buyItem, coll2 calls buyItem1, and
        // so on up to coll7, which calls buyItem6; coll9 calls buyItem7, and coll8 gets no button
        // here.
        for (int n = 1; n <= 7; n++) Boton(Campo<BoxCollider>(tienda, "coll" + n), tienda, compras[n - 1]);
        Boton(tienda.coll9, tienda, "buyItem7");

        botonesNativosAndroid nativos = Objeto("Android").AddComponent<botonesNativosAndroid>();
        Boton("Share", nativos, "shareThisApp");
    }
}
