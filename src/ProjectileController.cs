using UnityEngine;

public class ProjectileController : MonoBehaviour
{
	/// <summary>
	/// A projectile that reaches a collider tagged "Enemy" scores a point and is destroyed with it.
	/// </summary>
	void OnTriggerEnter(Collider enemy)
	{
		if (enemy.gameObject.CompareTag("Enemy"))
		{
			ScoreController.counter++;
			Destroy(enemy.gameObject);
			Destroy(gameObject);
		}
	}
}
