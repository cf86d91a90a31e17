using System;

namespace CT{
	[Serializable]
	public class IntVar:TrackableVar{
		private int mValue;
		private CheatTracker mTracker;
		private string mSaveDataKey = string.Empty;

		/// <summary>
		/// Registered with the tracker before the key is set; mValue starts at 0.
		/// </summary>
		public IntVar(string saveDataKey){
			mTracker = CheatTracker.GetInstance();
			mTracker.RegisterObject(this);
			mSaveDataKey = saveDataKey;
		}
	
		public override object GetValue(){
			return mValue;
		}

		public int Value{
			get{
				int ret = 0;
				
				//If cheat event detected and cheat event handler executed but game not halted, we will still return a trusted value here
				if(mTracker.CheckObject(this)){
					ret = mValue;
				}else{
					// On a failed check, reload from SaveData under the key, or 0 without a key,
					// and rehash so later reads pass.
					mValue = (!mSaveDataKey.Equals(string.Empty)) ? SaveData.GetInt(mSaveDataKey, 0) : 0;
					mTracker.UpdateObjectHash(this);
					ret = mValue;
				}
				return  ret;
			}
			set{
				//If cheat event detected and cheat event handler executed but game not halted, we will still use the trusted value
				if(mTracker.CheckObject(this)){
					mValue = value;
				}else{
					// On a failed check the assigned value is dropped in favour of the saved one.
					mValue = (!mSaveDataKey.Equals(string.Empty)) ? SaveData.GetInt(mSaveDataKey, 0) : 0;
				}
				// Hash is refreshed after every set, whichever branch ran.
				mTracker.UpdateObjectHash(this);
			}
		}
	}
}
