/*
 * The game's ad manager, on the object "Publicidad", which it keeps across scene loads. The menus
 * and levels find it by name and hand it their panels. CargarVideo requests a rewarded video and
 * VideoListo turns true once it has loaded; VideoRecompensa shows it, and when the reward is
 * earned the thanks panel shows and the offer panel hides. CargarBanner shows a bottom banner that
 * Ocultar hides; CargarInterestitial loads an interstitial that PuedeMostrarInterstitial shows.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class Anuncio : MonoBehaviour
{
    public string IdBanner;
    public string IdInterestitial;
    public string IdVideo;

    public bool VideoListo;
    public GameObject Pantalla_VideoReward;
    public GameObject PanelPublicidad;
    public Canvas UImenu;

    public BannerView Banner;
    public InterstitialAd Interestitial;
    RewardBasedVideoAd video;

    void Awake()
    {
        DontDestroyOnLoad(this);
        video = RewardBasedVideoAd.Instance;
        video.OnAdLoaded += VideoCargado;
        video.OnAdRewarded += VideoVisto;
        video.OnAdClosed += VideoCerrado;
    }

    void OnDestroy()
    {
        video.OnAdLoaded -= VideoCargado;
        video.OnAdRewarded -= VideoVisto;
        video.OnAdClosed -= VideoCerrado;
    }

    public void CargarVideo()
    {
        video.LoadAd(new AdRequest.Builder().Build(), IdVideo);
    }

    public void VideoRecompensa()
    {
        if (video.IsLoaded())
        {
            video.Show();
        }
    }

    public void CargarBanner()
    {
        Banner = new BannerView(IdBanner, AdSize.Banner, AdPosition.Bottom);
        Banner.LoadAd(new AdRequest.Builder().Build());
    }

    public void Ocultar()
    {
        if (Banner != null)
        {
            Banner.Hide();
        }
    }

    public void CargarInterestitial()
    {
        Interestitial = new InterstitialAd(IdInterestitial);
        Interestitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void PuedeMostrarInterstitial()
    {
        if (Interestitial != null && Interestitial.IsLoaded())
        {
            Interestitial.Show();
        }
    }

    void VideoCargado(object sender, EventArgs args)
    {
        VideoListo = true;
    }

    // El jugador vio el video completo: se muestra el panel de gracias y se oculta el de publicidad
    void VideoVisto(object sender, Reward args)
    {
        Pantalla_VideoReward.SetActive(true);
        PanelPublicidad.SetActive(false);
    }

    void VideoCerrado(object sender, EventArgs args)
    {
        VideoListo = false;
    }
}
