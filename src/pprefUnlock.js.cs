/*
 * Shows a locked or unlocked level icon at screen position 500, 300 according to levelReached,
 * which Main reads from the "SavedLevel" preference that PPrefsColloderS sets to 1.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class pprefUnlock : MonoBehaviour
{
    public Texture2D level1Unlocked;

    public Texture2D level1Locked;

    public int levelReached;

    public virtual void OnGUI()
    {
        if (levelReached == 1)
        {
            GUI.Label(new Rect(500f, 300f, 50f, 40f), level1Unlocked);
        }
        else
        {
            // Any value other than 0 or 1 draws no icon.
            if (levelReached == 0)
            {
                GUI.Label(new Rect(500f, 300f, 50f, 40f), level1Locked);
            }
        }
    }

    public virtual void Main()
    {
        levelReached = PlayerPrefs.GetInt("SavedLevel");
    }
}
