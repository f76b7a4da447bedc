using UnityEngine;

/// <summary>
/// Reverses the hinge motor's direction every "perioda" seconds; zero turns it off. The motor is a
/// struct, so it must be copied, changed and assigned back.
/// </summary>
public class timer_radial_skript : MonoBehaviour {

	float cas;
	public float perioda;

	HingeJoint hj;

	// Use this for initialization
	void Start () {

		hj = GetComponent<HingeJoint>();
	}
	
	// Update is called once per frame
	void Update () {

		if (perioda == 0) return;

		
		cas += Time.deltaTime;

		if (cas >= perioda)
		{
			cas = 0;

			JointMotor mt = hj.motor;
			mt.targetVelocity *= -1;
			hj.motor = mt;
		}
	}


}
