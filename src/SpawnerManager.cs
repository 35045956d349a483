/*
 * Spawns waves of randomly chosen prefabs at one position, with the objects of a wave staggered in
 * time. Update advances a timer through IsTimeToSpawn. When the timer passes timeBetweenSpawns,
 * SpawnObjects resets it and starts one delayed coroutine per object. With checkTimeToSpawn set, a
 * wave also clears readyToSpawn, so the next wave waits for SetReadyToSpawn and then a full
 * interval.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerManager : MonoBehaviour
{
    [SerializeField] private GameObject[] objectsToSpawn;
    [SerializeField] private int numberOfObjects;
    [SerializeField] private float timeBetweenSpawns = 5;
    [SerializeField] private bool checkTimeToSpawn = true;

    private float timer;
    [SerializeField] private bool readyToSpawn;
    [SerializeField] private Transform spawnPos;
    [SerializeField] private float deltaTimeWhenSpawning = 1;

    void Start()
    {
        readyToSpawn = true;
        // Keeps the interval longer than a wave: 3 objects 1 s apart need 3 s, so an interval of 2
        // becomes 4.
        if (timeBetweenSpawns <=  deltaTimeWhenSpawning * numberOfObjects )
        {
            timeBetweenSpawns = deltaTimeWhenSpawning * numberOfObjects + 1;
        }

        // A full timer means the first Update with a positive deltaTime already spawns.
        JumpToSpawnImmediately();
    }

    void Update()
    {
        if (objectsToSpawn.Length == 0)
        {
            return;
        }

        if (checkTimeToSpawn)
        {
            if (readyToSpawn)
            {
                if (IsTimeToSpawn()) SpawnObjects();
            }
            
        } else
        {
            if (IsTimeToSpawn()) SpawnObjects();
        }


    }

    private bool IsTimeToSpawn()
    {
        timer += Time.deltaTime;

        return timer > timeBetweenSpawns;
    }

    private void SpawnObjects()
    {
        timer = 0;
        float time = 0;

        if (checkTimeToSpawn)
        {
            readyToSpawn = false;
        }
        for (int i = 0; i < numberOfObjects; i++)
        {
            // Delays run 0, delta, 2·delta and so on; 3 objects at 1 s apart spawn at 0, 1 and 2
            // s.
            StartCoroutine(SpawnObjectAfter(time));
            time += deltaTimeWhenSpawning;
        }
    }

    private void SpawnObject()
    {
        int randomPosToSpawn = UnityEngine.Random.Range(0, objectsToSpawn.Length);
        Instantiate(objectsToSpawn[randomPosToSpawn], spawnPos.position, Quaternion.identity);

    }

    public void SetReadyToSpawn()
    {
        readyToSpawn = true;
    }

    IEnumerator SpawnObjectAfter(float timeToSpawn)
    {
        yield return new WaitForSeconds(timeToSpawn);
        SpawnObject();
    }

    public void JumpToSpawnImmediately()
    {
        timer = timeBetweenSpawns;
    }

}
