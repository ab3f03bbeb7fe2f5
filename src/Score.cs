/*
 * Keeps game-wide coin, ammo and horseshoe counts in static fields; every hundred coins becomes a
 * life, and ammo is capped.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
	public static int intCoins = 0;
    public static int intAmmo;
    public static int intHorseshoe;

    public static void AddCoin()
    {
        intCoins ++;
        // Example: 99 plus one reaches 100, resets to 0 and adds a life.
        if(intCoins == 100)
        {
            intCoins = 0;
            Lives.IncLives();
        }
    }
	
    public static void AddHorseshoe()
    {
        intHorseshoe ++;
    }

    public static void AddAmmo()
    {
        intAmmo ++;
        if (intAmmo > 20)
            intAmmo = 20;
    }
}
