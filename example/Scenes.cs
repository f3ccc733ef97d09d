using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes, built in code with the values a scene would hold (scenes are not written).
/// Each script sits on an object named after its type; every field the code reads and a builder
/// does not set gets an object named after the field, hidden when it is a panel.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("kel", Kel);
        Engine.AddScene("Giriş 4", Giriş4);
        Engine.AddScene("dörtlü", Dörtlü);
    }

    static void Kel()
    {
        // RegisterPlayer keeps its object from one scene to the next, so it is made once.
        if (GameObject.FindGameObjectWithTag("GameController") == null)
        {
            var player = Add<RegisterPlayer>("GameController");
            player.ilkoyun = true;
            player.SeviyeKatsayısı = 10;
            player.SeviyeKatsayısı2 = 10;
            Fill(player);
            player.anaPanel.SetActive(true);
        }
        Fill(Add<SesiAçKapa>());
        Add<ReklamSabit>();
        Add<OyundanÇık2>();
        Add<linkaçStiym>();
        Fill(Add<PanelKapat>());
        var anim = Add<playAnim>();
        anim.animasyon1 = "Açıl";
        anim.animasyon2 = "Kapan";
        Fill(anim);
        var animKapa = Add<playAnimKapa>();
        animKapa.animasyon2 = "Kapan";
        Fill(animKapa);
        var animStart = Add<playAnimStart>();
        animStart.animasyon1 = "Açıl";
        animStart.animasyon2 = "Açıl";
        Fill(animStart);
    }

    static void Giriş4()
    {
        var menu = Add<OyunPanelManager>("Enİyi");
        var kayan = GameObject.Prefab("kayanYazı").AddComponent<kayanYazı>();
        kayan.anaText = Child<Text>(kayan, "anaText").gameObject;
        menu.kayanY = Fill(kayan).gameObject;
        menu.kayanY1 = GameObject.Prefab("Kay2").AddComponent<Kay2>().gameObject;
        Fill(menu);

        var soal = Add<Soal>();
        soal.score = 1000;
        soal.rndBölüm = 11;
        soal.levelNo = 1;
        var soru = GameObject.Prefab("Soru");
        soru.tag = "GirişClone";
        soru.AddComponent<Text>();
        soal.soruPanel = soru;
        var jawaban = GameObject.Prefab("Jawaban");
        jawaban.tag = "Jawaban";
        jawaban.AddComponent<Image>();
        jawaban.AddComponent<Button>();
        jawaban.AddComponent<Text>();
        soal.jawabanPrefab = jawaban;
        Fill(soal);
        soal.parentSoru.SetActive(true);
        soal.zamanSlider.name = "ZamanSlider";

        Add<PanelAç>();
        Add<panelAçBugün>();
        Add<PanelAçDün>();
        Add<panelAçBaşarı>();
        Fill(Add<popup>());
        Fill(Add<ödülManager>());
        Fill(Add<ödülOnayCheck>());
        Fill(Add<ikinciŞans>());
        Fill(Add<ikinciŞansAl>());
        Fill(Add<OyunaBaşla2>());
        Fill(Add<günBaşarıları>());
        Fill(Add<günlükBaşarılar>());
        var update = Add<updateCheck>();
        // The game server stand-in's version unless a test changes it.
        update.currentVersion = 1;
        Fill(update);
    }

    static void Dörtlü()
    {
        var game = Add<WordScramble>("Core");
        game.words = new[] { ("KALE", "Yapı"), ("MASA", "Eşya"), ("KUZU", "Hayvan"), ("ELMA", "Meyve"), ("KAPI", "Ev"), ("SOBA", "Eşya") }
            .Select(w => new Word { word = w.Item1, kategori = w.Item2, timeLimit = 20 }).ToArray();
        game.sabitBölümPuanı = 100;
        game.newScoreValue = 10;
        game.zamansayaç1 = 20;
        game.zamansayaç = 20;
        game.bölümNo = 4;
        game.hamleindex = 10;
        game.space = 100;
        game.lerpSpeed = 5;
        game.NextScene = "Giriş 4";

        var tile = GameObject.Prefab("Harf").AddComponent<CharObject>();
        tile.text = tile.gameObject.AddComponent<Text>();
        tile.image = tile.gameObject.AddComponent<Image>();
        tile.rectTransform = tile.gameObject.AddComponent<RectTransform>();
        tile.selectedColor = Color.green;
        game.prefab = tile;
        game.pop = GameObject.Prefab("Pop");
        game.pop.AddComponent<TextMesh>();
        game.pop.AddComponent<Rigidbody>();
        game.pop.AddComponent<puanPop>().speed = 1;
        game.result = new Result { textTime = Child<Text>(game, "textTime") };
        var slider = Child<Slider>(game, "time");
        slider.gameObject.AddComponent<Image>();
        slider.gameObject.AddComponent<ZamanSayaç>().time = 20;
        game.time = slider.gameObject;
        Fill(game);

        Fill(Add<jokerPanelManager>());
        Fill(Add<jokerlerZaman>());
        Fill(Add<VideoGöster>());
        Add<üçsaniye>();
    }

    /// <summary>A new root object named after the script (tagged when a tag is given) with the script on it.</summary>
    static T Add<T>(string tag = null) where T : Component
    {
        var owner = new GameObject(tag == "GameController" ? tag : typeof(T).Name);
        if (tag != null) owner.tag = tag;
        return owner.AddComponent<T>();
    }

    static T Child<T>(Component parent, string name) where T : Component => (T)Child(parent, name, typeof(T));

    static Component Child(Component parent, string name, Type type)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child.AddComponent(type);
    }

    /// <summary>Gives each unset field of the script an object named after the field: a hidden panel
    /// (with an Animation, for the clips the code plays) for a GameObject, else an object with that
    /// component.</summary>
    static T Fill<T>(T script) where T : Component
    {
        foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.GetValue(script) != null) continue;
            if (field.FieldType == typeof(GameObject))
            {
                var panel = Child<Animation>(script, field.Name).gameObject;
                panel.SetActive(false);
                field.SetValue(script, panel);
            }
            else if (field.FieldType == typeof(Transform))
                field.SetValue(script, Child<Animation>(script, field.Name).transform);
            else if (typeof(Component).IsAssignableFrom(field.FieldType) && !typeof(MonoBehaviour).IsAssignableFrom(field.FieldType))
                field.SetValue(script, Child(script, field.Name, field.FieldType));
        }
        return script;
    }
}
