/*
 * Mutes or unmutes all audio through AudioListener.volume, shows ses2 when muted and ses1
 * otherwise, and keeps the choice in a JSON file under persistentDataPath. Start applies the value
 * LoadSes reads, and Click flips it and saves. After either, sess is false while muted and true
 * while sound plays, so a stored true means muted.
 */
using UnityEngine;
using System.IO;
using GoogleMobileAds.Api;

public class SesiAçKapa : MonoBehaviour

{
	public GameObject ses1;
	public bool sess;
	public GameObject ses2;
		

	// Use this for initialization
	void Start()
	{
		LoadSes();
		if (sess == true)
		{
			AudioListener.volume = 0;
			ses2.SetActive(true);
			ses1.SetActive(false);
			sess = false;
		}
		else
		{
			AudioListener.volume = 1;
			ses1.SetActive(true);
			ses2.SetActive(false);
			sess = true;
		}


	}

	public void Click() {

		if (sess == true)
        {
			AudioListener.volume = 0;
			ses2.SetActive(true);
			ses1.SetActive(false);
			sess = false;

			SaveSes();

        }
        else
        {
			AudioListener.volume = 1;
			ses1.SetActive(true);
			ses2.SetActive(false);
			sess = true;
			SaveSes();
		}
    }

	public void SaveSes()
	{
		Ses data = new Ses();
		// Start switches the value it loads again, so the value from before this click is stored.
		data.sesss = !sess;

		File.WriteAllText(Application.persistentDataPath + "/kelsaveses.gd", JsonUtility.ToJson(data));
	}


	public void LoadSes()
	{
		if (File.Exists(Application.persistentDataPath + "/kelsaveses.gd"))
		{
			// A missing or unreadable file leaves sess at its Inspector value, and Start then
			// applies that value.
			try
			{
				Ses data = JsonUtility.FromJson<Ses>(File.ReadAllText(Application.persistentDataPath + "/kelsaveses.gd"));

				if (data != null)
				{
					sess = data.sesss;
				}
			}
			catch (System.Exception)
			{
			}
		}
	}
}

[System.Serializable]

public class Ses
{
	public bool sesss;
	public Ses() { }
}
