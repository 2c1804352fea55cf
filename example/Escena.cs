// What both scenes share: objects, buttons, tweens, and the widgets the scripts' fields expect.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

static class Escena
{
    /// <summary>The scene's buttons: the object clicked, and the public method its click calls.</summary>
    public static readonly List<(GameObject objeto, MonoBehaviour destino, string metodo)> Botones = new List<(GameObject, MonoBehaviour, string)>();

    static readonly Color gris = new Color(0.5f, 0.5f, 0.5f);

    public static GameObject Objeto(string nombre, string tag = "Untagged", GameObject padre = null)
    {
        GameObject g = new GameObject(nombre) { tag = tag };
        if (padre != null) g.transform.parent = padre.transform;
        return g;
    }

    public static GameObject Boton(string nombre, MonoBehaviour destino, string metodo, string tag = "Untagged", GameObject padre = null)
    {
        GameObject g = Objeto(nombre, tag, padre);
        g.AddComponent<BoxCollider>();
        Botones.Add((g, destino, metodo));
        return g;
    }

    public static void Boton(Component collider, MonoBehaviour destino, string metodo) => Botones.Add((collider.gameObject, destino, metodo));

    public static void Tween(TweenPosition tween, Vector3 desde, Vector3 hasta, float duracion = 1f)
    {
        tween.from = desde;
        tween.to = hasta;
        tween.duration = duracion;
        tween.transform.localPosition = desde;
        tween.enabled = false;
    }

    public static T Campo<T>(object dueño, string campo) => (T)dueño.GetType().GetField(campo).GetValue(dueño);

    /// <summary>
    /// Every widget, collider, tween or audio field still empty gets an object of its own, named after
    /// the field (after a prefix where two scripts share field names), in the look the code expects
    /// at start: stars hidden, frames dim, buttons grey, their colliders off, tweens at rest.
    /// </summary>
    public static void Piezas(MonoBehaviour c, string prefijo = "")
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            if (f.GetValue(c) != null || !(typeof(UIWidget).IsAssignableFrom(t) || t == typeof(BoxCollider) || t == typeof(TweenPosition) || t == typeof(AudioSource)))
                continue;
            GameObject g = Objeto(prefijo + f.Name);
            Component pieza = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(g, null);
            if (pieza is UIWidget w)
            {
                if (f.Name.StartsWith("star") || f.Name.StartsWith("estrella")) w.enabled = false;
                if (f.Name.StartsWith("frame")) w.alpha = 0.5f;
                if (f.Name.StartsWith("btn")) w.color = gris;
            }
            if (pieza is BoxCollider col && f.Name.StartsWith("coll")) col.enabled = false;
            if (pieza is TweenPosition tween) tween.enabled = false;
            f.SetValue(c, pieza);
        }
    }

    public static UISprite Gris(GameObject g)
    {
        UISprite sprite = g.AddComponent<UISprite>();
        sprite.color = gris;
        return sprite;
    }
}
