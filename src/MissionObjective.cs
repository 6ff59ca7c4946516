/*
 * Spawns the MissionTypeWriter prefab one second after Start; Invoke finds the method by its name
 * string.
 */
using UnityEngine;

public class MissionObjective : MonoBehaviour
{

  // Use this for initialization
  void Start()
  {
    Invoke("instantiateMissionObjective", 1f);
  }

  void instantiateMissionObjective()
  {
    Instantiate(Resources.Load("uGUIMenus/MissionTypeWriter"));
  }

}
