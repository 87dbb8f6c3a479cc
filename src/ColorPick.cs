/*
 * Draws a colour-picker texture in an on-screen rect and, while the rect is held, copies the pixel
 * under the pointer to the target material's colour.
 */
using UnityEngine;

public class ColorPick : MonoBehaviour {
	public Material target;
	public Texture2D colorPicker;
	public Rect colorPanelRect = new Rect(255, 255, 255, 255);
	
	void OnGUI(){
		GUI.DrawTexture(colorPanelRect, colorPicker);
		if(GUI.RepeatButton(colorPanelRect,string.Empty)){
			Vector2 mousePos = Event.current.mousePosition;
			float xPos =  mousePos.x - colorPanelRect.x;
			float yPos = mousePos.y - colorPanelRect.y;
			int xCoord = (int)(xPos * (colorPicker.width / colorPanelRect.width));
			// GUI y grows downward while texture rows grow upward, so yPos is flipped against the
			// rect height.
			int yCoord = (int)((colorPanelRect.height - yPos) * (colorPicker.height / colorPanelRect.height));
			
			Color textureColor = colorPicker.GetPixel(xCoord, yCoord);
			Debug.Log(xCoord + "||||||" + yCoord);
			target.color = textureColor;
		}
	}
}
