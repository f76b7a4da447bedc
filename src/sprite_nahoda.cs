using UnityEngine;

/// <summary>
/// Shows one of its sprites, picked at random on start.
/// </summary>
public class sprite_nahoda : MonoBehaviour
{

	public Sprite[] obrazky;
    void Start()
    {
		if (obrazky.Length > 0)
		{
			// If the upper bound is exclusive, the last sprite is never picked.
			int kulicka = _moje.random_range(0, obrazky.Length - 1);


			transform.GetComponent<SpriteRenderer>().sprite = obrazky[kulicka];
		}
		else { print("CHYBA !!!  nemas priradene ziadne obrazky!!!"); }
	}

	
}
