/*
 * When an object tagged "Player" enters this trigger, stores 1 under "SavedLevel" and loads
 * another scene.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class PPrefsColloderS : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel", 1);
            Debug.Log("SavedLevel = 1");
            // A string argument loads the scene by its name, here "2", rather than by build index.
            Application.LoadLevel("2");
        }
    }

    public virtual void Main()
    {
    }
}
