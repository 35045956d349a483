/*
 * Jitters an object randomly in X and Y around where it stood when shaking began, then puts it
 * back when shaking ends. Shaking begins in Start. StartShaking and StopShaking only flip a flag;
 * Update does the work, using wasShaking to detect the first and last frames of each run.
 */
using System;
using UnityEngine;

public class ShakeCameraController : MonoBehaviour
{
    [SerializeField] private GameObject objectToShake;
    [SerializeField] private float deltaY;
    [SerializeField] private float deltaX;
    [SerializeField] private float shakingDuration = 2;
    [SerializeField] private bool shakingWithTimer;
    
    private float elapsedTime;
    private bool isShaking;
    private bool wasShaking;
    private Vector3 originalPosition;

    void Start()
    {
        StartShaking();
    }

    void Update()
    {
        if (isShaking)
        {
            // On the first frame of a run, the resting position is captured once, so every offset
            // is taken from it rather than from the last shaken spot.
            if (!wasShaking)
            {
                originalPosition = objectToShake.transform.position;
                TurnToShaking();
            }
            Shake();
            if (shakingWithTimer)
            {
                elapsedTime += Time.deltaTime;
                // With the default 2 s duration, the run stops on the first frame past 2 s, and
                // the position is restored on the following frame.
                if (elapsedTime > shakingDuration)
                {
                    isShaking = false;
                    elapsedTime = 0;
                }
            }


        } else if (wasShaking)
        {
            TurnOffShaking();
            objectToShake.transform.position = originalPosition;
        }
    }


    private void TurnOffShaking()
    {
        wasShaking = false;
        isShaking = false;
    }

    private void TurnToShaking()
    {
        isShaking = true;
        wasShaking = true;
    }

    public void StartShaking()
    {
        isShaking = true;
    }

    public void StopShaking()
    {
        isShaking = false;
    }

    public void Shake()
    {
        float randomY = UnityEngine.Random.Range(-deltaY, deltaY);
        float randomX = UnityEngine.Random.Range(-deltaX, deltaX);

        objectToShake.transform.position = new Vector3(originalPosition.x + randomX, originalPosition.y + randomY, originalPosition.z);
    }

   
    
}
