using UnityEngine;

/// <summary>
/// The tyrannosaur's hit points: Status_lungsShot's rules, and a head shot kills at once.
/// </summary>
public class Status_level4 : Status_lungsShot {

	public void ApplyDamageForHeadShot(int damage, Vector3 velosity, int deadIndex)
	{
		ApplyDamage(hp, velosity, deadIndex);
	}
}
