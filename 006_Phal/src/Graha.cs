namespace Phal
{
	/// <summary>
	/// Planet numbers (Ravi 1 to Shani 7) and the DrushtiBala column name of each.
	/// </summary>
	internal static class Graha
	{
		internal const int RAVI = 1;
		internal const int CHANDRA = 2;
		internal const int KUJA = 3;
		internal const int BUDHA = 4;
		internal const int GURU = 5;
		internal const int SHUKRA = 6;
		internal const int SHANI = 7;

		internal const string RAVI_STR = "Ravi";
		internal const string CHANDRA_STR = "Chandra";
		internal const string KUJA_STR = "Kuja";
		internal const string BUDHA_STR = "Budha";
		internal const string GURU_STR = "Guru";
		internal const string SHUKRA_STR = "Shukra";
		internal const string SHANI_STR = "Shani";
	}

	/// <summary>
	/// House indexes, 0 based.
	/// </summary>
	internal static class Bhava
	{
		internal const int DWADHASHA = 11;
	}
}
