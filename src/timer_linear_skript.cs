using UnityEngine;

/// <summary>
/// Reverses the ConstantForce every "perioda" seconds; zero turns it off. The leftover time is
/// dropped on each flip.
/// </summary>
public class timer_linear_skript : MonoBehaviour {

	float cas;
	public float perioda;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (perioda == 0) return;

		
		cas += Time.deltaTime;

		if (cas >= perioda)
		{
			cas = 0;
			GetComponent<ConstantForce>().force *= -1;
		}
	}


}
