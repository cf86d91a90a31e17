/*
 * Base type for registered values; subclasses return their current value from GetValue.
 */
using System;

namespace CT{
	[Serializable]
	public abstract class TrackableVar{
		public abstract object GetValue();
	}
}
