/*
 * Tracks this object's hit points, playing a random hit clip on each hit. When HP reaches zero it
 * spawns the effect, destroys the object and, for a trafficCar tag, adds one kill to
 * GamePlayController's counter. For an innocent tag it ends the player's game.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {

	public AudioClip[] HitSound;
	public GameObject Effect;
	public int HP = 100;

    private bool killCarIncremented;

    public static int killedEnemy = 0;

    void Start()
    {
        
        // Every instance resets this shared counter when it starts.
        killedEnemy = 0;
    }

    public void ApplyDamage(int damage)
	{ 
		// Hits after death are ignored, so Dead runs only once.
		if (HP <= 0) {return;}
		if (HitSound.Length > 0)
			AudioSource.PlayClipAtPoint(HitSound[Random.Range(0,HitSound.Length)], transform.position);
		
		HP -= damage;
		if (HP <= 0)
			Dead();
	}
    private void killCarIncrementer()
    {
        if (!killCarIncremented && gameObject.tag == "trafficCar")
        {
            GamePlayController.killedEnemyGamePlayControllerClass += 1;
            Debug.Log("I kill enemy damage element");
        }
          
        // Set even for other tags, so later calls never count.
        killCarIncremented = true;
        
    }
	private void Dead()
	{

		if (Effect)
			Instantiate(Effect, transform.position, transform.rotation);

        killCarIncrementer();
        

        // The tag is read before Destroy so the innocent check below can still use it.
        string gameObjectTag = gameObject.transform.tag;
        Destroy(gameObject);
		gameObject.SendMessage("OnDead", SendMessageOptions.DontRequireReceiver);

        if(gameObjectTag == "innocent")
        {
            GameObject.FindGameObjectWithTag("Player").GetComponent<playerBIKEControl>().MyGameOverMethod();
        }
	}
}
