// Replacement for the SmartTextMesh asset: a component that holds its text.
using UnityEngine;

public class SmartTextMesh : MonoBehaviour
{
	public string UnwrappedText = string.Empty;
}
