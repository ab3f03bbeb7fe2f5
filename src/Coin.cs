using UnityEngine;

/// <summary>
/// Pickup that awards one coin when touched by an object tagged "Horse".
/// </summary>
public class Coin : MonoBehaviour
{
	void OnCollisionEnter2D( Collision2D coll )
	{
		if(coll.gameObject.tag=="Horse")
		{
			Destroy(gameObject);
			Score.AddCoin();
		}
	}
}
