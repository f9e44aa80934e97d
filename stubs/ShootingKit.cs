// Stand-in for the shooting kit, not the kit itself: the bullet, the hit base class, the gun's zoom and
// fired flags, and the player input and night vision camera behaviours, which the scripts only enable
// and disable. The host delivers hits by calling OnHit, as the kit's bullet would.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public int Damage;
	public float HitForce;
}

public class AS_BulletHiter2 : MonoBehaviour
{
	public GameObject RootObject;

	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) { }

	public void AddAudio(Vector3 point) { print("Hit sound at " + point); }
}

public class AS_RagdollReplace : MonoBehaviour
{
}

public class Gun2 : MonoBehaviour
{
	public bool Zooming;
	public static bool isFired;
}

public class FPSInputController2 : MonoBehaviour
{
}

public class UltraRedRayCamera : MonoBehaviour
{
}
