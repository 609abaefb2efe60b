// Replacement for NGUI's UILabel (outside code): a label component that holds its text. Nothing is
// drawn; the example host prints the text when it changes.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
