// Plays the game through example/, the host, as a player would: its options, the typed commands,
// and all it prints. Each game loads the host afresh, so the engine's static state starts new.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Juego
{
    public static string Jugar(string opciones, params string[] comandos) => JugarEn("en_US.UTF-8", opciones, comandos);

    public static string JugarEn(string idioma, string opciones, params string[] comandos)
    {
        Environment.SetEnvironmentVariable("LANG", idioma);
        var contexto = new AssemblyLoadContext("juego", true);
        Assembly host = contexto.LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "example.dll"));
        MethodInfo main = host.GetType("Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        TextWriter salidaAntes = Console.Out;
        TextReader entradaAntes = Console.In;
        var salida = new StringWriter();
        Console.SetOut(salida);
        Console.SetIn(new StringReader(string.Join("\n", comandos)));
        try { main.Invoke(null, new object[] { opciones.Split(' ', StringSplitOptions.RemoveEmptyEntries) }); }
        finally
        {
            Console.SetOut(salidaAntes);
            Console.SetIn(entradaAntes);
            contexto.Unload();
        }
        return salida.ToString();
    }

    /// <summary>A saved game: "type key value" lines, as PlayerPrefs keeps them.</summary>
    public static string Guardado(params string[] lineas)
    {
        string archivo = Path.GetTempFileName();
        File.WriteAllLines(archivo, lineas);
        return archivo;
    }

    /// <summary>A game saved after a new game (the values configInicial stores) and level 1, with more lines on top.</summary>
    public static string Partida(params string[] mas) => Guardado(new[] {
        "int completo1 1", "int currentLavel 1", "int maxCurrentLavel 1", "int oportunidades 3", "string aumetoDeOportunidades False",
        "float vidaNaveResistencia 3", "float barraVidaNave 0.334", "float armorDamage 0.5", "float playerShield 0", "float vidaBoss 200",
        "float vidaBarraBoss 0.005", "float shieldBoss2 100", "float shieldBarraBoss2 0.01", "string disableSound False",
        "string firstConfigurationAudioFinal2 False" }.Concat(mas).ToArray());

    /// <summary>The same commands n times over, one a line.</summary>
    public static string Repetir(int n, params string[] comandos) => string.Join("\n", Enumerable.Repeat(string.Join("\n", comandos), n));

    /// <summary>The lines the last "show" of that name or tag printed, one an object.</summary>
    public static string[] Vistos(string salida, string nombre)
    {
        string[] lineas = salida.Split('\n');
        return lineas.Skip(Array.LastIndexOf(lineas, "> show " + nombre) + 1).TakeWhile(l => l.Contains("] active at ") || l.Contains("] inactive at ")).ToArray();
    }

    public static string Visto(string salida, string nombre) => Vistos(salida, nombre).FirstOrDefault() ?? "";

    public static int Cuantos(string salida, string nombre) => Vistos(salida, nombre).Length;

    /// <summary>What the last "prefs" printed of a key.</summary>
    public static string Pref(string salida, string clave) =>
        salida.Split('\n').Last(l => l.StartsWith(clave + " = ")).Substring(clave.Length + 3).Trim();
}
