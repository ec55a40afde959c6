/*
 * Downloads speech audio for the text in words from a web text-to-speech service and plays it on
 * the attached AudioSource, once at startup and again on each Speak press.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;

public class GoogleTextToSpeech : MonoBehaviour 
{
	public string words = "Hello";

	IEnumerator Start () 
	{
		Regex rgx = new Regex(@"\s+");
		// Each run of whitespace becomes one %20, so "Hello  world" is sent as "Hello%20world".
		string result = rgx.Replace(words, "%20");
		
		string url = "http://translate.google.com/translate_tts?tl=en&q="+result;
		WWW www = new WWW(url);
		// Waits for the download to finish before the clip is read.
		yield return www;
		
		audio.clip = www.GetAudioClip(false,false,AudioType.MPEG);		
		audio.Play();
		www.Dispose();
	}
	
	void OnGUI()
	{
		words = GUI.TextField(new Rect(Screen.width/2-100,10,200,30),words);
		if(GUI.Button(new Rect(Screen.width/2-75,40,150,50),"Speak"))
		{
			StartCoroutine(Start());
		}
	}

}
