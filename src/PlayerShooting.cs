using UnityEngine;

/// <summary>
/// While Fire1 is held, spawns bulletPrefab at this object's position and rotation, at most once
/// every fireDelay seconds.
/// </summary>
public class PlayerShooting : MonoBehaviour
{

	
	// Prefab for instantiating bullets
	public GameObject bulletPrefab;
	
	// Time until next shot is allowed
	float cooldownTimer = 0;
	/// <summary>
	/// Seconds between shots. 0.25 allows up to four shots per second.
	/// </summary>
	public float fireDelay = 0.25f;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Decrease the cooldownTimer over time
		cooldownTimer -= Time.deltaTime;
		
		// Check if the button is down
		if (Input.GetButton("Fire1"))
		{
			
			// If the cooldownTimer is 0 or less, create a new bullet
			if (cooldownTimer <= 0.0f)
			{

				Debug.Log("jijhf");
				// Reset the cooldownTimer to the desired delay
				cooldownTimer = fireDelay;
				
				// Spawns the bullet
				Instantiate(bulletPrefab, transform.position, transform.rotation);
				
			}
			
		}
	} // End Update

}
