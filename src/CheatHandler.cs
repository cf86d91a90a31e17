using UnityEngine;
//For all this to work,must add "CheatHandler.cs & CTComponent" to the "CheatHandler" slot in CT Manager-inspector-CHeatTracker script

public class CheatHandler: CheatHandlerInterface  {
	  public bool HandleCheatDetected(){
		  Debug.LogError("JORDAN DO SOMETHING - CHEATING DETECTED!!!!");
		  // scn_noCheating must be in the build scene list for this load.
		  Application.LoadLevel("scn_noCheating");
		return false;//returning false will halt execution of the game.
		}
	}
