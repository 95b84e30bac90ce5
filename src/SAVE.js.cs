/*
 * Each frame casts a ray forward from the assigned camera for up to range units and draws it in
 * red in the Scene view. While the ray hits an object tagged "save" and saveKey is held, writes
 * the player name, level and affection to PlayerPrefs.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class SAVE : MonoBehaviour
{
    public string playerName;

    public int playerLevel;

    public float playerAff;

    public KeyCode saveKey;

    public RaycastHit hit;

    public int range;

    public Camera cam;

    public virtual void OnSave()
    {
        PlayerPrefs.SetString("Player Name", playerName);
        PlayerPrefs.SetInt("Player Level", playerLevel);
        PlayerPrefs.SetFloat("Player Affection", playerAff);
    }

    public virtual void Update()
    {
        var fwd = cam.transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(cam.transform.position, fwd * range, Color.red);
        if (Physics.Raycast(cam.transform.position, fwd, out hit, range) && hit.collider.gameObject.CompareTag("save"))
        {
            print("hitting");
            // GetKey is true on every frame the key stays down, so saving repeats each frame until
            // the key is released.
            if (Input.GetKey(saveKey))
            {
                OnSave();
                print("saving");
            }
        }
        else
        {
            print("no hits");
        }
    }

    public virtual void Main()
    {
    }
}
