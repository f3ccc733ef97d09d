/*
 * A serializable record made only of public fields (strings, bools, ints and longs) with no
 * methods, so its whole state is these fields and their declared types.
 */
using UnityEngine;
using GameSparks.Api.Responses;
using System;
using GameSparks.Api.Requests;
using GameSparks.Core;
using UnityEngine.UI;

/// <summary>
/// Serializable lets Unity's serializers, such as JsonUtility, write and read the public fields.
/// With a serializer that keys by field name, renaming a field stops older saved data from filling
/// it.
/// </summary>
[System.Serializable]
public class SaveKull
{
    public string kullaniciAdi;       
    public string sifre;
    public bool ilkos;
    public bool otmGirs;
    public int puanTs;
    public bool bidahaGöstermes;
    public long sonGünlükÖdülx3s;
    public long sonGünlükÖdül2ncis;
    public long sonGünlükÖdül5SnS;
    public int BaşarıPuanıS;
    public long sonGünBirS;
    public int SeviyeS;
    public int günBirs;
    public int beşKats;
    public int ikinciŞanS;
    public int sekizKats;
    public int ikiKats;
    public int artiBeşS;
    public int star1s;
    public int star2s;

    public bool dörtKolayS;
    public bool dörtZorS;
    public bool beşKolayS;
    public bool beşZorS;
    public bool altıKolayS;
    public bool altıZorS;
    public bool yediKolayS;
    public bool yediZorS;
    public bool sekizKolayS;
    public bool sekizZorS;
    public bool dokuzKolayS;
    public bool dokuzZorS;
    public bool onKolayS;
    public bool onZorS;
    public bool onbirKolayS;
    public bool onbirZorS;
    public bool puanOnbinS;
    public bool puan20binS;
    public bool puan30binS;
    public bool puan50binS;
    public bool puan80binS;
    public bool puan100binS;
    public bool puan120binS;
    public bool puan150binS;
    public bool puan200binS;
    public bool puan250binS;
    public bool puan300binS;
    public bool puan500binS;
    public bool zor1s;
    public bool zor2s;
    public bool zor3s;
    public bool zor4s;
    public bool gün1s;
    public bool gün3s;
    public bool gün5s;
    public bool gün10s;
    public int SeviyeKatsayısıs;
    public int SeviyeKatsayısı2s;
    public string seviyeTexts;
    public string sonAds;
    public string sonBaşarıs;
    public int bitenBölümBaşarıS;
    public int bitenPuanBaşarıS;
    public int bitenGünBaşarıS;
    public int artiüçS;
    /// <summary>
    /// Several fields differ only by letter case or one extra letter, and some have different
    /// types: artiBeşS is an int and artibeşS a bool, beşKats an int and beşkatss a bool, and
    /// ikinciŞanS and ikinciŞansS are both ints. Each is its own value and they must not be merged.
    /// </summary>
    public bool artibeşS;
    public bool beşkatss;
    public bool ikikatss;
    public bool sekizkatss;
    public int anlamGösterS;
    public int ikinciŞansS;
}
