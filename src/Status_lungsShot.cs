using UnityEngine;

/// <summary>
/// One dinosaur's hit points on Status_Stego's rules: "hit" while above 0, "die" with the agent stopped
/// at 0 or less, then removed 3 s later, which is how the score scripts see a "DinoS" gone.
/// </summary>
public class Status_lungsShot : MonoBehaviour {

	public int hp = 100;

	public void ApplyDamage(int damage, Vector3 velosity, int deadIndex)
	{
		// Once dead, further hits are ignored, so "die" and Dead() run only once.
		if (hp <= 0)
			return;
		hp -= damage;
		if (hp > 0) {
			animation.Play("hit");
		} else {
			animation.Play("die");
			StopingNevMash();
			Dead();
		}
	}

	void StopingNevMash()
	{
		GetComponent<NavMeshAgent>().speed=0;
		GetComponent<NavMeshAgent>().acceleration=0;
		GetComponent<NavMeshAgent>().angularSpeed=0;
		GetComponent<NavMeshAgent>().Stop(true);
	}

	protected virtual void Dead()
	{
		Destroy(gameObject,3f);
	}
}
