// The start: Unity's part for the first scene, and no more. It builds what the scenes before and in
// "Inicio" hold, loads "Inicio" and runs frames until the boot has loaded the next scene.
using System;
using UnityEngine;
using UnityEngine.UI;

var playerPref = new GameObject("PlayerPref");
playerPref.AddComponent<PlayerPref>();
Host.Frame();

Text loading = null;
Host.Scene("Inicio", () =>
{
    new GameObject("Publicidad").AddComponent<Anuncio>();
    var pantalla = new GameObject("Pantalla_carga");
    pantalla.SetActive(false);
    pantalla.AddComponent<AudioSource>();
    var precarga = pantalla.AddComponent<Precarga>();
    precarga.Background = new GameObject("Background");
    precarga.Background.SetActive(false);
    loading = new GameObject("Texto_carga").AddComponent<Text>();
    loading.gameObject.SetActive(false);
    precarga.text = loading;
    pantalla.SetActive(true);
});

Host.Load("Inicio");
string shown = "";
while (Application.loadedLevelName == "Inicio")
{
    Host.Frame(1f / 60f);
    if (loading.text != shown)
    {
        shown = loading.text;
        Console.WriteLine(shown);
    }
}
Console.WriteLine("Scene: " + Application.loadedLevelName);
Application.Quit();
