using UnityEngine;

/// <summary>
/// Fires every fireDelay seconds without input. The timer starts at 0, so the first shot comes on
/// the first frame.
/// </summary>
public class e_PlaneShooting : MonoBehaviour
{
	// Prefab for instantiating bullets
	public GameObject bulletPrefab;

	// Time until next shot is allowed
	float cooldownTimer = 0;
	/// <summary>
	/// Rotated by the plane's rotation so the spawn point follows its facing.
	/// </summary>
	public Vector2 bulletOffset = new Vector2(0, 0.5f);
	public float fireDelay = 0.5f;

	// Update is called once per frame
	void Update()
	{

		// Decrease the cooldownTimer over time
		cooldownTimer -= Time.deltaTime;


		// If the cooldownTimer is 0 or less, create a new bullet
		if (cooldownTimer <= 0.0f)
		{

			// Reset the cooldownTimer to the desired delay
			cooldownTimer = fireDelay;

			Debug.Log("Pew...!");
			// Calculate the offset of the bullet
			Vector3 bulletPosition = transform.rotation * bulletOffset;

			// Spawns the bullet

			Instantiate(bulletPrefab, transform.position + bulletPosition, transform.rotation);

		}

	} // End Update

}
