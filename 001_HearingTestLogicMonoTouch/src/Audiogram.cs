/*
 * Stores one hearing level per frequency; a later SetValue for the same frequency replaces the
 * earlier value.
 */
using System.Collections.Generic;

namespace HearingTestLogic_MonoTouch
{
	public class Audiogram
	{
        Dictionary<int, float> dictionary;
		public Audiogram ()
		{
			dictionary = new Dictionary<int, float>();
		}
		
		public float ValueAtFrequency(int frequency)
		{
			float result = 0;
			// Unset frequencies read 0, because TryGetValue writes the default into result on a
			// miss.
			dictionary.TryGetValue(frequency, out result);
			return result;
		}

        public void SetValue(float value, int frequency)
        {
			if (!dictionary.ContainsKey(frequency))
			{
				dictionary.Add (frequency, value);
			}
			else 
			{
				dictionary[frequency] = value;
			}
        }
	}
}
