/*
 * Pauses the game behind a lock panel showing the page URL, unless that URL contains an entry of
 * domainMustContain, contains file:, or is empty.
 */
using TMPro;
using UnityEngine;

public class site_lock_skript : MonoBehaviour
{


	public string[] domainMustContain;


	string skutocna_url;
	TextMeshProUGUI url_text;
	bool zablokovanie = true;

	// Use this for initialization
	void Start()
	{
		transform.Find("site_lock").gameObject.SetActive(false);
		skutocna_url = Application.absoluteURL;

		// With an empty domainMustContain the loop never runs, so the lock shows even for a file:
		// or empty URL.
		foreach (string item in domainMustContain)
		{
			if (skutocna_url.IndexOf(item) > -1 || skutocna_url.IndexOf("file:") > -1 || skutocna_url == string.Empty)
			{
				zablokovanie = false;
			}
		}

		if (zablokovanie) { ukaz_site_lock(); }
	}

	void ukaz_site_lock()
	{
		GameObject site_lock = transform.Find("site_lock").gameObject;
		site_lock.SetActive(true);
		url_text = site_lock.transform.Find("url_text").GetComponent<TextMeshProUGUI>();
		print("url: " + skutocna_url);
		url_text.text = "url: " + skutocna_url;
		Time.timeScale = 0;
	}
}
