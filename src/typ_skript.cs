/*
 * Applies the body type stored in _menu.typ to a body part. nastav_typ swaps the part's sprite
 * and, for types 2, 3, 5 and 6, raises the draw order of the torso's or head's descendants. On the
 * head it also shows only the matching head_oko child.
 */
using UnityEngine;

public class typ_skript : MonoBehaviour
{

	public Sprite[] obr;

	int default_sortingorder;

	int pripocet;
	bool typ_nastaveny;
	void Start()
	{

		// Captured once, so repeated nastav_typ calls restack from the same base instead of
		// compounding.
		default_sortingorder = GetComponent<SpriteRenderer>().sortingOrder;

	}


	public void nastav_typ()
	{

		// typ is one-based: typ 1 uses obr[0].
		GetComponent<SpriteRenderer>().sprite = obr[_menu.typ - 1];

		if (_menu.typ == 2 || _menu.typ == 3 || _menu.typ == 5 || _menu.typ == 6)
		{
			if (name == "torso")
			{
				Transform[] trans = GetComponentsInChildren<Transform>(true);

				pripocet = 0;
				foreach (Transform child in trans)
				{

					if (child.name.IndexOf("neck") == -1 && child.name.IndexOf("leg") == -1)
					{
						pripocet++;
						// Each matching descendant, inactive ones included, takes the next order
						// in turn: base + 451, then + 452 and so on.
						child.GetComponent<Renderer>().sortingOrder = default_sortingorder + 450 + pripocet;
					}


				}
			}
		}





		if (_menu.typ == 2 || _menu.typ == 3 || _menu.typ == 5 || _menu.typ == 6)
		{
			if (name == "head")
			{
				Transform[] trans = GetComponentsInChildren<Transform>(true);

				pripocet = 0;
				foreach (Transform child in trans)
				{

					if (child.name.IndexOf("neck") == -1 && child.name.IndexOf("leg") == -1 && child.name.IndexOf("oko") == -1 && child.GetComponent<Renderer>() != null)
					{


						pripocet++;
						child.GetComponent<Renderer>().sortingOrder = default_sortingorder + 460 + pripocet;
					}


				}
			}
		}


		if (name == "head")
		{

			transform.Find("head_oko01").gameObject.SetActive(false);
			transform.Find("head_oko02").gameObject.SetActive(false);
			transform.Find("head_oko03").gameObject.SetActive(false);
			transform.Find("head_oko04").gameObject.SetActive(false);
			transform.Find("head_oko05").gameObject.SetActive(false);
			transform.Find("head_oko06").gameObject.SetActive(false);

			// Only typ 1 to 6 has a matching head_oko child to enable.
			transform.Find("head_oko0" + _menu.typ).gameObject.SetActive(true);


			transform.Find("head_oko0" + _menu.typ).GetComponent<SpriteRenderer>().sortingOrder = GetComponent<SpriteRenderer>().sortingOrder + 2;




		}


	}

}
