/*
 * Spawns small enemies at random x across the top of the view on a self-rescheduling timer, adding
 * up to ten big planes with growing waits between them. Each SpawnEnemy call schedules the next
 * and bumps count, the number of spawns since the last big plane. levelSelction.k picks how many
 * gap terms make up that wait.
 */
using UnityEngine;

public class e_spawn : MonoBehaviour {
    public GameObject e_Plane01;
    public GameObject bigPlane;
    int count;
    int gapA, gapB, gapC, gapD, gapE, gapF;
    int big_ePlane;
    int numberOfPlanes;
    public float maxSpawnRateinSeconds=2f;
	
	
	void Start () {
        Invoke("SpawnEnemy", maxSpawnRateinSeconds);
        // Runs once at start, then every 60 seconds.
        InvokeRepeating("IncreaseSpawnRate", 0f, 60f);
        
	
	}

    void SpawnEnemy ()
    {
        // Enemies appear between 10% and 100% of the view width, at 90% of its height.
        Vector2 min = Camera.main.ViewportToWorldPoint(new Vector2(0.1f, 0.1f));
        Vector2 max = Camera.main.ViewportToWorldPoint(new Vector2(1, .9f));
        
        GameObject plane = (GameObject)Instantiate(e_Plane01);
        plane.transform.position = new Vector2(Random.Range(min.x, max.x), max.y);

         
        if (big_ePlane < 10)
        {
            if (levelSelction.k == 1 || levelSelction.k == 4 || levelSelction.k == 7)
            {
                // gapA is at least 5 after its bump, so gapB always rises by 3: the threshold goes
                // 10, 18, 26.
                if (count == 10 + gapA + gapB)
                {
                    GameObject big = (GameObject)Instantiate(bigPlane);
                    big.transform.position = new Vector2(Random.Range(min.x, max.x), max.y);
                    // Reset here, then ScheduleNextEnemySpawn raises count to 1 before the next
                    // check.
                    count = 0;
                    gapA += 5;
                    if (gapA >= 5)
                    {
                        gapB += 3;
                    }
                    big_ePlane++;
                }
            }
            if (levelSelction.k == 2 || levelSelction.k == 5 || levelSelction.k == 8)
            {
                // Each big plane adds 5+3+2+1, so the threshold goes 10, 21, 32.
                if (count == 10 + gapA + gapB + gapC + gapD)
                {
                    GameObject big = (GameObject)Instantiate(bigPlane);
                    big.transform.position = new Vector2(Random.Range(min.x, max.x), max.y);
                    count = 0;
                    gapA += 5;
                    if (gapA >= 5)
                    {
                        gapB += 3;
                        if (gapB >= 3)
                        {
                            gapC += 2;
                            if (gapC >= 2)
                            {
                                gapD ++;
                            }
                        }
                        
                    }
                    big_ePlane++;
                }
            }

            if (levelSelction.k == 3 || levelSelction.k == 6 || levelSelction.k == 9)
            {
                // gapE also rises, so each big plane adds 12: 10, 22, 34.
                if (count == 10 + gapA + gapB + gapC + gapD+gapE+gapF)
                {
                    GameObject big = (GameObject)Instantiate(bigPlane);
                    big.transform.position = new Vector2(Random.Range(min.x, max.x), max.y);
                    count = 0;
                    gapA += 5;
                    if (gapA >= 5)
                    {
                        gapB += 3;
                        if (gapB >= 3)
                        {
                            gapC += 2;
                            if (gapC >= 2)
                            {
                                gapD++;
                                if (gapD >= 1)
                                {
                                    gapE ++;
                                }
                            }
                        }

                    }
                    big_ePlane++;
                }
            }

        }
        
        ScheduleNextEnemySpawn();

    }


    void ScheduleNextEnemySpawn()
    {
        float spawnInNSeconds;
        if (maxSpawnRateinSeconds < 3f)
        {
            // Picks a random delay between maxSpawnRateinSeconds and 3 seconds; at 3 or above the
            // delay is fixed at 3.
            spawnInNSeconds = Random.Range(3f, maxSpawnRateinSeconds);
        }
        else
        {
            spawnInNSeconds = 3;
        }


        Invoke("SpawnEnemy", spawnInNSeconds);
        count++;

    }



    void IncreaseSpawnRate ()
        
    {

        // From 5, for example, this steps 5, 4, 3 and then stops repeating; at the default of 2
        // neither branch applies.
        if (maxSpawnRateinSeconds>3f)
        {
            maxSpawnRateinSeconds--;
        }
        if (maxSpawnRateinSeconds==3f)
        {
            CancelInvoke("IncreaseSpawnRate");
        }
    }
}
