/*
 * Scrolls this object's material texture vertically every frame to make a moving background.
 */
using UnityEngine;

public class BGScrolling : MonoBehaviour {

	public float speed = 5f;
	
	// Update is called once per frame
	void Update () {
		MeshRenderer rend = GetComponent<MeshRenderer>();
		Material mat = rend.material;
		Vector2 offset = mat.mainTextureOffset;
		// A higher speed scrolls slower: at 5, the offset rises by one unit every 5 seconds.
		offset.y += Time.deltaTime / speed;
		mat.mainTextureOffset = offset;

	}
}
