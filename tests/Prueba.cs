// Shared by the tests: each starts from an empty world, a fresh PlayerPrefs folder and the game's
// statics at their defaults, and runs alone, since the game keeps its state in statics.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Prueba : IDisposable
{
    protected readonly string carpeta = Path.Combine(Path.GetTempPath(), "juego-" + Guid.NewGuid());

    protected Prueba()
    {
        Host.Reset(carpeta);
        foreach (var tipo in typeof(PlayerPref).Assembly.GetTypes())
            foreach (var campo in tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!campo.IsLiteral && !campo.IsInitOnly && tipo.Namespace == null)
                    campo.SetValue(null, campo.FieldType.IsValueType ? Activator.CreateInstance(campo.FieldType) : null);
        PlayerPref.intentos = 5;
        IA_WayPoints.Estado = 1;
        Vida_PLayer.muerto = false;
    }

    public void Dispose()
    {
        Host.Reset();
        if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
    }

    protected static void Frames(int n, float segundos = 1f / 60f)
    {
        for (int i = 0; i < n; i++) Host.Frame(segundos);
    }

    protected static GameObject Objeto(string nombre, bool activo = true)
    {
        var go = new GameObject(nombre);
        go.SetActive(activo);
        return go;
    }

    protected static Text Texto(string nombre) => new GameObject(nombre).AddComponent<Text>();
    /// <summary>The loading screen, "Pantalla_carga", that the menus and levels hand their loads to.</summary>
    protected static Precarga Pantalla_carga()
    {
        var go = new GameObject("Pantalla_carga");
        go.AddComponent<AudioSource>();
        var pre = go.AddComponent<Precarga>();
        pre.Background = Objeto("Fondo", false);
        pre.iuMenu = Objeto("UI_Carga");
        pre.text = Texto("Cargando");
        return pre;
    }

    protected static Image Imagen(string nombre) => new GameObject(nombre).AddComponent<Image>();

    /// <summary>Fills every unset Text field of a script with a new label, as the Inspector would.</summary>
    protected static T Etiquetas<T>(T script) where T : Component
    {
        foreach (var campo in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (campo.FieldType == typeof(Text) && campo.GetValue(script) == null) campo.SetValue(script, Texto(campo.Name));
        return script;
    }
}
