/*
 * Lets the right or middle mouse button trigger the pause button's action. It finds that button by
 * its ResumeBttn tag and searches again each frame while none is found.
 */
using UnityEngine;
using MoreMountains.Tools;

namespace MoreMountains.CorgiEngine
{
public class W_MouseController : MonoBehaviour
{
    GameObject resumeBttn;
    void Start()
    {
        resumeBttn = GameObject.FindGameObjectWithTag("ResumeBttn");
    }

    void Update()
    {
        // The lookup is retried every frame until an object with the tag exists.
        if(resumeBttn == null){
            LookForResumeBttn();
        }
        // ativa o pause 
        if(resumeBttn != null && Input.GetMouseButtonDown(1)){
            resumeBttn.GetComponent<PauseButton>().PauseButtonAction();
        }


        // ativa o pause 
        if(resumeBttn != null && Input.GetMouseButtonDown(2)){
            resumeBttn.GetComponent<PauseButton>().PauseButtonAction();
        }
    }

    void LookForResumeBttn() {
        resumeBttn = GameObject.FindGameObjectWithTag("ResumeBttn");
    }
}
}
