/*
 * Hands out increasing integer ids kept in PlayerPrefs, and random eight-character strings.
 */
using System.Linq;
using UnityEngine;


public class SA_IdFactory  {

	private const string PP_ID_KEY = "SA_IdFactory_Key";


	public static int NextId {
		get {
			// The first call returns 1; after that, each call returns the stored value plus one,
			// so a stored 5 gives 6.
			int Id = 1;

			if(PlayerPrefs.HasKey(PP_ID_KEY)) {
				Id =  PlayerPrefs.GetInt(PP_ID_KEY);
				Id++;
			} 


			PlayerPrefs.SetInt(PP_ID_KEY, Id);

			return Id;
		}
	}



	public static string RandomString {
		get {
			string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
			var random = new System.Random();
			return new string(Enumerable.Repeat(chars, 8).Select(s => s[random.Next(s.Length)]).ToArray());
		}
	}


}
