/*
 * Pairs a username with an integer score as one value.
 */
using UnityEngine;
using UnityEngine.UI;


public struct Highscore{
	
	public string username;
	public int score;
	
	public Highscore(string _username, int _score){
		username = _username;
		score = _score;
	}
}
