using UnityEngine;

/// <summary>
/// Ammo pickup that adds one shot when touched by an object tagged "Horse".
/// </summary>
public class StaticAmmo : MonoBehaviour
{
	void OnCollisionEnter2D( Collision2D coll )
	{
		if(coll.gameObject.tag=="Horse")
		{
			Destroy(gameObject);
			Score.AddAmmo();
		}
	}
}
