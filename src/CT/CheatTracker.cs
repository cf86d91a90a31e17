using System;
using System.Collections.Generic;
using UnityEngine;

namespace CT{
	/// <summary>
	/// Keeps a hash of each tracked value. A value that no longer matches its hash was changed
	/// behind the game's back: every handler in cheatHandlers is called, and when one answers false
	/// the game halts.
	/// </summary>
	public class CheatTracker{
		private static CheatTracker mInstance;

		// The handler slot: the start puts the game's CheatHandler here.
		public CheatHandlerInterface[] cheatHandlers = new CheatHandlerInterface[0];

		private Dictionary<TrackableVar, int> mHashes = new Dictionary<TrackableVar, int>(ReferenceEqualityComparer.Instance);

		public static CheatTracker GetInstance(){
			if(mInstance == null){
				mInstance = new CheatTracker();
			}
			return mInstance;
		}

		public void RegisterObject(TrackableVar obj){
			UpdateObjectHash(obj);
		}

		public void UpdateObjectHash(TrackableVar obj){
			mHashes[obj] = Hash(obj);
		}

		public bool CheckObject(TrackableVar obj){
			int hash;
			if(mHashes.TryGetValue(obj, out hash) && hash == Hash(obj)){
				return true;
			}
			bool halt = false;
			foreach(CheatHandlerInterface handler in cheatHandlers){
				if(!handler.HandleCheatDetected()){
					halt = true;
				}
			}
			if(halt){
				Time.timeScale = 0;
			}
			return false;
		}

		// HashCode is seeded anew each run, so a saved hash can't be forged from outside.
		private static int Hash(TrackableVar obj){
			return HashCode.Combine(obj.GetValue());
		}
	}
}
