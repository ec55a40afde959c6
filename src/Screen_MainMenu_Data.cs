/*
 * Serializable main-menu text with English defaults; the \n characters split the instructions into
 * lines.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[Serializable]
public class Screen_MainMenu_Data
{
	public string Title = "Getting There!";
	public string Instructions = "Instructions:\nPress Left and Right arrows to move.\nPress Spacebar to fire";
}
