/*
 * Fires a projectile per mouse press and spends one shared PlayerController bullet; presses while
 * paused, out of ammo or within waitShot (0.1 s) of the last shot do nothing.
 */
using UnityEngine;

public class GunController : MonoBehaviour
{
	public GameObject projectile;
	public AudioSource shootSound;
	float shotTime;
	float waitShot = 0.1f;

	void LateUpdate()
	{
		if (Input.GetMouseButtonDown(0) && PlayerController.bullets > 0 && !SceneController.pauseGame && Time.time > shotTime)
		{
			shotTime = Time.time + waitShot;
			Instantiate(projectile, transform.TransformPoint(0, 0, 0), gameObject.transform.rotation);
			shootSound.Play();
			PlayerController.bullets--;
		}
	}
}
