/*
 * Writes the given login message into its Text component.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellLoginMessage : MonoBehaviour {
	public Text m_TextMessage;
	public void SetMessage(string message){
		m_TextMessage.text = message;
	}
}
