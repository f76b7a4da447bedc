using UnityEngine;

/// <summary>
/// The ragdoll's controller: the state that hits leave on it and the sounds of being hit.
/// </summary>
public class move_controller_script : MonoBehaviour
{
	public bool do_poklaku;
	public bool odpadni;
	public static bool facing_right;

	PlaySound ps;

	void Start()
	{
		ps = GameObject.Find("head/gramec").GetComponent<PlaySound>();
	}

	public void zahraj_blood() { ps.zahraj_shot("blood"); }
	public void zahraj_hurt() { ps.zahraj_shot("hurt"); }
	public void zahraj_kost() { ps.zahraj_shot("kost"); }
	public void zahraj_striekanie() { ps.zahraj_shot("striekanie"); }
}
