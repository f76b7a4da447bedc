/*
 * Builds a frame from eight child pieces laid on the edges and corners of this object's sprite,
 * keeping the frame a fixed thickness whatever the object's scale. Start unrotates the object,
 * places the pieces on the sprite bounds, then restores rotation and sprite colour on the object
 * and its descendants. FixedUpdate counter-scales the pieces each physics step.
 */
using UnityEngine;

public class sliced_skript : MonoBehaviour
{



	public float size = 1;
	Transform stred;

	Transform kus1;
	Transform kus2;
	Transform kus3;
	Transform kus4;
	Transform kus5;
	Transform kus6;
	Transform kus7;
	Transform kus8;
	Transform bordel;


	// Use this for initialization
	void Start()
	{
		Quaternion Qrotation = transform.rotation;

		// Rotation is zeroed first so the sprite's axis-aligned bounds match its own edges when
		// the pieces are placed.
		transform.rotation = Quaternion.Euler(Vector3.zero);

		// Get reference to the target transform
		stred = transform;
		kus1 = transform.Find("kus1");
		kus2 = transform.Find("kus2");
		kus3 = transform.Find("kus3");
		kus4 = transform.Find("kus4");
		kus5 = transform.Find("kus5");
		kus6 = transform.Find("kus6");
		kus7 = transform.Find("kus7");
		kus8 = transform.Find("kus8");

		kus1.gameObject.SetActive(true);
		kus2.gameObject.SetActive(true);
		kus3.gameObject.SetActive(true);
		kus4.gameObject.SetActive(true);
		kus5.gameObject.SetActive(true);
		kus6.gameObject.SetActive(true);
		kus7.gameObject.SetActive(true);
		kus8.gameObject.SetActive(true);

		nastav_sorting_layer();



		bordel = GameObject.Find("bordel").transform;

		Transform[] trans = GetComponentsInChildren<Transform>();

		SpriteRenderer sr = GetComponent<SpriteRenderer>();

		// kus1, kus3, kus6 and kus8 go to the bound corners; kus2 and kus7 to the top and bottom
		// centres; kus4 and kus5 to the left and right centres.
		kus1.position = new Vector2(sr.bounds.min.x, sr.bounds.max.y);
		kus2.position = new Vector2(stred.position.x, sr.bounds.max.y);
		kus3.position = new Vector2(sr.bounds.max.x, sr.bounds.max.y);

		kus4.position = new Vector2(sr.bounds.min.x, stred.position.y);
		kus5.position = new Vector2(sr.bounds.max.x, stred.position.y);

		kus6.position = new Vector2(sr.bounds.min.x, sr.bounds.min.y);
		kus7.position = new Vector2(stred.position.x, sr.bounds.min.y);
		kus8.position = new Vector2(sr.bounds.max.x, sr.bounds.min.y);



		// The list includes this object itself, so it gets its saved rotation back too. Names
		// containing nosliced keep the zero rotation and their own colour.
		foreach (Transform child in trans)
		{
			if (child.name.IndexOf("nosliced") == -1)
			{
				child.rotation = Qrotation;

				if (child.GetComponent<SpriteRenderer>() != null)
				{

					child.GetComponent<SpriteRenderer>().color = sr.color;

				}
			}
		}





	}




	void FixedUpdate()
	{



		// Dividing by the parent's world scale cancels it. With lossyScale (4, 2) and size 1,
		// corners get local scale (0.25, 0.5), which is 1 by 1 in world units. Edge pieces cancel
		// only their thickness axis, so they still stretch along the side.
		kus2.localScale = new Vector2(1, size / (stred.lossyScale.y));
		kus7.localScale = new Vector2(1, size / (stred.lossyScale.y));
		kus4.localScale = new Vector2(size / (stred.lossyScale.x), 1);
		kus5.localScale = new Vector2(size / (stred.lossyScale.x), 1);

		kus1.localScale = new Vector2(size / (stred.lossyScale.x), size / (stred.lossyScale.y));
		kus3.localScale = new Vector2(size / (stred.lossyScale.x), size / (stred.lossyScale.y));
		kus6.localScale = new Vector2(size / (stred.lossyScale.x), size / (stred.lossyScale.y));
		kus8.localScale = new Vector2(size / (stred.lossyScale.x), size / (stred.lossyScale.y));


	}


	void nastav_sorting_layer()
	{
		Transform[] trans = GetComponentsInChildren<Transform>();

		foreach (Transform child in trans)
		{
			if (child.GetComponent<Renderer>() != null)
			{
				child.GetComponent<Renderer>().sortingLayerName = stred.GetComponent<Renderer>().sortingLayerName;


				// Edge pieces draw 5 and the other renderers 10 above the order read from stred,
				// so the corners cover the edge ends.
				if (child.name == "kus2" || child.name == "kus4" || child.name == "kus5" || child.name == "kus7")
				{
					child.GetComponent<Renderer>().sortingOrder = stred.GetComponent<Renderer>().sortingOrder + 5;
				}
				else if (child.name != "stred")
				{
					child.GetComponent<Renderer>().sortingOrder = stred.GetComponent<Renderer>().sortingOrder + 10;
				}


			}
		}

	}
}
