/*
 * Repeatedly spawns enemy prefabs, adding more kinds as GlobalDb points pass the thresholds in
 * enemiesTimer, and sometimes spawns a blockade when the car is fast.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawnComponent : MonoBehaviour
{
    public GameObject policeCarWhite;
    public GameObject policeCarBlack;

    public List<GameObject> enemies;

    public List<GameObject> blockades;

    public List<int> enemiesTimer;
    public List<bool> isSpawned;

    public int canSpawn;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Spawn());
    
    }

    IEnumerator Spawn()
    {
        // isSpawned is indexed alongside enemiesTimer, so it needs at least as many entries; each
        // threshold raises canSpawn only once.
        for(int i = 0; i < enemiesTimer.Count; i++)
        {
            if(GlobalDb.instance.points > enemiesTimer[i])
                if(!isSpawned[i])
                {
                    canSpawn++;
                    isSpawned[i] = true;
                }
        }
        // Chooses from the first canSpawn enemies; while canSpawn is 0, Random.Range(0, 0) returns
        // 0, so enemies[0] still spawns.
        Instantiate(enemies[Random.Range(0, canSpawn)]);
        if(CarMovement.instance.rb.velocity.magnitude > 19)
        {
            Debug.Log("da");
            // The integer range 1 to 4 gives a one-in-four chance.
            if(Random.Range(1,5) == 1)
            Instantiate(blockades[Random.Range(0, blockades.Count)]);
        }

        // The integer Random.Range(1, 3) waits 1 or 2 seconds before the next round.
        yield return new WaitForSeconds(Random.Range(1, 3));
        StartCoroutine(Spawn());
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
