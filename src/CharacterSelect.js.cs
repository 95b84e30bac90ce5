/*
 * On each left mouse button release, casts a ray from the main camera through the cursor and, when
 * it hits a collider named Player1, Player2 or Player3, stores that character number in
 * selectedPlayer and in PlayerPrefs under "selectedPlayer", the key CharacterSpawner reads in
 * Awake.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class CharacterSelect : MonoBehaviour
{
    public int selectedPlayer;

    public virtual void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray is limited to 100 units, so a character farther than that from the camera
            // cannot be picked.
            if (Physics.Raycast(ray, out var hit, 100))
            {
                if (hit.collider.name == "Player1")
                {
                    SelectedCharacter1();
                }

                if (hit.collider.name == "Player2")
                {
                    SelectedCharacter2();
                }

                if (hit.collider.name == "Player3")
                {
                    SelectedCharacter3();
                }
            }
        }
    }

    public virtual void SelectedCharacter1()
    {
        Debug.Log("Character 1 SELECTED");
        // Each of the three methods writes its own number from 1 to 3, and a later pick overwrites
        // the stored value.
        selectedPlayer = 1;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCharacter2()
    {
        Debug.Log("Character 2 SELECTED");
        selectedPlayer = 2;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void SelectedCharacter3()
    {
        Debug.Log("Character 3 SELECTED");
        selectedPlayer = 3;
        PlayerPrefs.SetInt("selectedPlayer", selectedPlayer);
    }

    public virtual void Main()
    {
    }
}
