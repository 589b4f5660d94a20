using System.Collections.Generic;

namespace SoundCheckAudio
{
	/// <summary>
	/// Per frequency, a table from a dB SPL level to the player's output level (0 to 1), read by
	/// linear interpolation between its rows. The figures in the tables below are placeholders,
	/// not a calibration.
	/// </summary>
	public abstract class AudioDbTable
	{
		// For each frequency, rows of {dB SPL level, player output level} in rising order.
		protected Dictionary<int, float[,]> table;
		
		public int minDBLevelForFrequency(int freq)
		{
			return (int)table[freq][0, 0];
		}
		
		public int maxDBLevelForFrequency(int freq)
		{
			float[,] rows = table[freq];
			return (int)rows[rows.GetLength(0) - 1, 0];
		}
		
		/// <summary>
		/// A level outside the table gets the output level of its first or last row.
		/// </summary>
		public float interpolateValue(int dBLevel, int freq)
		{
			float[,] rows = table[freq];
			int i = 1;
			while (i < rows.GetLength(0) - 1 && dBLevel > rows[i, 0])
			{
				i++;
			}
			float part = (dBLevel - rows[i - 1, 0]) / (rows[i, 0] - rows[i - 1, 0]);
			part = System.Math.Max(0, System.Math.Min(1, part));
			return rows[i - 1, 1] + part * (rows[i, 1] - rows[i - 1, 1]);
		}
	}
	
	public class EarBudsDbTable : AudioDbTable
	{
		public EarBudsDbTable()
		{
			table = new Dictionary<int, float[,]> {
				{500, new float[,] {{10, 0.002f}, {50, 0.06f}, {90, 1f}}},
				{1000, new float[,] {{5, 0.001f}, {50, 0.04f}, {95, 1f}}},
				{2000, new float[,] {{5, 0.001f}, {50, 0.05f}, {95, 1f}}},
				{4000, new float[,] {{15, 0.003f}, {50, 0.08f}, {85, 1f}}}
			};
		}
	}
	
	public class HeadPhonesDbTable : AudioDbTable
	{
		public HeadPhonesDbTable()
		{
			table = new Dictionary<int, float[,]> {
				{500, new float[,] {{15, 0.003f}, {50, 0.08f}, {90, 1f}}},
				{1000, new float[,] {{10, 0.002f}, {50, 0.05f}, {95, 1f}}},
				{2000, new float[,] {{10, 0.002f}, {50, 0.06f}, {90, 1f}}},
				{4000, new float[,] {{20, 0.004f}, {50, 0.1f}, {80, 1f}}}
			};
		}
	}
}
