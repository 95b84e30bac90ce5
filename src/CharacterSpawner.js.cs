/*
 * Reads the character number stored under "selectedPlayer" and, in Awake, leaves only the matching
 * one of four scene objects named Player1 to Player4 active, deactivating the others together with
 * their children. A stored 0, which is also what GetInt returns when the key was never set, leaves
 * all four active, and any number outside 0 to 4 changes none of them.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class CharacterSpawner : MonoBehaviour
{
    /// <summary>
    /// Awake overwrites this field with an object found by name in the scene, so any value assigned
    /// in the Inspector is replaced.
    /// </summary>
    public GameObject player01Prefab;

    public GameObject player02Prefab;

    public GameObject player03Prefab;

    public GameObject player04Prefab;

    public int savedPlayer;

    public virtual void Awake()
    {
        savedPlayer = PlayerPrefs.GetInt("selectedPlayer");
        // GameObject.Find returns only active objects, so all four must be active when the scene
        // loads for these lookups to find them.
        player01Prefab = GameObject.Find("Player1");
        player02Prefab = GameObject.Find("Player2");
        player03Prefab = GameObject.Find("Player3");
        player04Prefab = GameObject.Find("Player4");
        if (savedPlayer == 0)
        {
            player01Prefab.SetActiveRecursively(true);
            player02Prefab.SetActiveRecursively(true);
            player03Prefab.SetActiveRecursively(true);
            player04Prefab.SetActiveRecursively(true);
        }
        else
        {
            // For example, a stored 1 keeps Player1 active and turns off Player2, Player3 and
            // Player4.
            if (savedPlayer == 1)
            {
                player01Prefab.SetActiveRecursively(true);
                player02Prefab.SetActiveRecursively(false);
                player03Prefab.SetActiveRecursively(false);
                player04Prefab.SetActiveRecursively(false);
            }
            else
            {
                if (savedPlayer == 2)
                {
                    player02Prefab.SetActiveRecursively(true);
                    player01Prefab.SetActiveRecursively(false);
                    player03Prefab.SetActiveRecursively(false);
                    player04Prefab.SetActiveRecursively(false);
                }
                else
                {
                    if (savedPlayer == 3)
                    {
                        player03Prefab.SetActiveRecursively(true);
                        player01Prefab.SetActiveRecursively(false);
                        player02Prefab.SetActiveRecursively(false);
                        player04Prefab.SetActiveRecursively(false);
                    }
                    else
                    {
                        if (savedPlayer == 4)
                        {
                            player04Prefab.SetActiveRecursively(true);
                            player01Prefab.SetActiveRecursively(false);
                            player02Prefab.SetActiveRecursively(false);
                            player03Prefab.SetActiveRecursively(false);
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
