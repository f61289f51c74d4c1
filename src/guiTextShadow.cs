/*
 * Builds and maintains a dark shadow copy of this object's GUIText as a child object. The first
 * call to updateShadow creates the shadow, and later calls change it.
 */
using UnityEngine;

public class guiTextShadow : MonoBehaviour {
	GameObject shadow;
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// The childCount check decides the branch, so the update cases rely on shadow having been
	/// created by an earlier call on this component. type picks what to create or change, alpha is
	/// only read by type 1, and customName is only read by type 3.
	/// </summary>
	public void updateShadow(byte type = 0, float alpha = 0, string customName = null){
		if(transform.childCount>0){switch(type){
			case(0):
			// Types 0 and 2 only copy the current text, so callers must repeat the call after
			// every text change.
			shadow.guiText.text = guiText.text;break;
			case(1):
			// The shadow's alpha is a quarter of the given alpha: alpha 0.8 gives 0.2, and the
			// default alpha 0 makes the shadow invisible.
			shadow.guiText.color = new Color(0,0,0,alpha*0.25f);break;
			case(2):
			shadow.guiText.text = guiText.text;break;
			case(3):
			shadow.guiText.text = customName;break;
			case(4):
			shadow.guiText.enabled=false;break;
			case(5):
			// Hides the shadow and moves it to a fixed local z of 0.99, with a font size of
			// Screen.width/13 instead of the text's own size.
			shadow.guiText.enabled = false;
			shadow.guiText.anchor = guiText.anchor;
			shadow.guiText.fontSize = Screen.width/13;
			shadow.transform.localPosition = new Vector3(0,0,0.99f);break;
			case(6):
			shadow.guiText.enabled=true;break;
			case(7):
			// Resyncs position, size and visibility after the parent text has been changed.
			shadow.transform.localPosition = new Vector3(0,0,transform.localPosition.z-0.01f);
			shadow.guiText.fontSize = guiText.fontSize;
			shadow.guiText.enabled = guiText.enabled;
			break;
			case(8):
			shadow.guiText.text = guiText.text;
			// Types 8 and 9 copy both the text and the enabled state, so the shadow stays hidden
			// while the text is hidden.
			shadow.guiText.enabled=guiText.enabled;
			break;
			case(9):
			shadow.guiText.text = guiText.text;
			shadow.guiText.enabled=guiText.enabled;
			break;
		}}
		else {	switch(type){
			// Each creation case builds a child named after this object plus "Shadow", one z step
			// below the text. It copies the layout and font settings and draws in black at 25%
			// alpha. Types 5, 6 and 7 create nothing.
			case(0):
			shadow = new GameObject(transform.name+"Shadow");
			shadow.transform.parent = transform;
			shadow.transform.localPosition = new Vector3(0,0,transform.localPosition.z-0.01f);
			shadow.AddComponent<GUIText>();
			shadow.guiText.text = guiText.text;
			shadow.guiText.anchor = guiText.anchor;
			shadow.guiText.alignment = guiText.alignment;
 			shadow.guiText.lineSpacing = guiText.lineSpacing;
			shadow.guiText.tabSize = guiText.tabSize;
			shadow.guiText.font = guiText.font;
			shadow.guiText.fontSize = guiText.fontSize;
			shadow.guiText.richText = guiText.richText;
			// Integer division sets the offset, so a 1280-pixel-wide screen shifts the shadow 3
			// pixels right and down, and screens under 400 pixels wide get no offset.
			shadow.guiText.pixelOffset = new Vector2(Screen.width/400,-Screen.width/400);
			shadow.guiText.color = new Color(0,0,0,0.25f);break;
			case(1):
			shadow = new GameObject(transform.name+"Shadow");
			shadow.transform.parent = transform;
			shadow.transform.localPosition = new Vector3(0,0,transform.localPosition.z-0.01f);
			shadow.AddComponent<GUIText>();
			shadow.guiText.text = guiText.text;
			shadow.guiText.anchor = guiText.anchor;
			shadow.guiText.alignment = guiText.alignment;
 			shadow.guiText.lineSpacing = guiText.lineSpacing;
			shadow.guiText.tabSize = guiText.tabSize;
			shadow.guiText.font = guiText.font;
			shadow.guiText.fontSize = guiText.fontSize;
			shadow.guiText.richText = guiText.richText;
			shadow.guiText.pixelOffset = new Vector2(Screen.width/400,-Screen.width/400);
			// Starts at a quarter of the given alpha, so the shadow can be created already faded.
			shadow.guiText.color = new Color(0,0,0,alpha*0.25f);break;
			case(2):
			shadow = new GameObject(transform.name+"Shadow");
			shadow.transform.parent = transform;
			shadow.transform.localPosition = new Vector3(0,0,transform.localPosition.z-0.01f);
			shadow.AddComponent<GUIText>();
			shadow.guiText.text = guiText.text;
			shadow.guiText.anchor = guiText.anchor;
			shadow.guiText.alignment = guiText.alignment;
 			shadow.guiText.lineSpacing = guiText.lineSpacing;
			shadow.guiText.tabSize = guiText.tabSize;
			shadow.guiText.font = guiText.font;
			shadow.guiText.fontSize = guiText.fontSize;
			shadow.guiText.richText = guiText.richText;
			shadow.guiText.color = new Color(0,0,0,0.25f);
			// Half the usual offset: 1 pixel on a 1280-pixel-wide screen.
			shadow.guiText.pixelOffset = new Vector2(Screen.width/800,-Screen.width/800);break;
			case(3):
			shadow = new GameObject(transform.name+"Shadow");
			shadow.transform.parent = transform;
			shadow.transform.localPosition = new Vector3(0,0,transform.localPosition.z-0.01f);
			shadow.AddComponent<GUIText>();
			// Uses customName instead of the text, so the shadow can show different words from the
			// text it sits behind.
			shadow.guiText.text = customName;
			shadow.guiText.anchor = guiText.anchor;
			shadow.guiText.alignment = guiText.alignment;
 			shadow.guiText.lineSpacing = guiText.lineSpacing;
			shadow.guiText.tabSize = guiText.tabSize;
			shadow.guiText.font = guiText.font;
			shadow.guiText.fontSize = guiText.fontSize;
			shadow.guiText.richText = guiText.richText;
			shadow.guiText.color = new Color(0,0,0,0.25f);
			shadow.guiText.pixelOffset = new Vector2(Screen.width/400,-Screen.width/400);break;
			case(4):
			shadow = new GameObject(transform.name+"Shadow");
			shadow.transform.parent = transform;
			shadow.transform.localPosition = new Vector3(0,0,transform.localPosition.z-0.01f);
			shadow.AddComponent<GUIText>();
			shadow.guiText.text = guiText.text;
			shadow.guiText.anchor = guiText.anchor;
			shadow.guiText.alignment = guiText.alignment;
 			shadow.guiText.lineSpacing = guiText.lineSpacing;
			shadow.guiText.tabSize = guiText.tabSize;
			shadow.guiText.font = guiText.font;
			shadow.guiText.fontSize = guiText.fontSize;
			shadow.guiText.richText = guiText.richText;
			shadow.guiText.pixelOffset = new Vector2(Screen.width/400,-Screen.width/400);
			shadow.guiText.color = new Color(0,0,0,0.25f);
			// Created hidden. A later call with type 6 or 7 shows it.
			shadow.guiText.enabled = false;break;
			case(8):
			shadow = new GameObject(transform.name+"Shadow");
			shadow.transform.parent = transform;
			shadow.transform.localPosition = new Vector3(0,0,transform.localPosition.z-0.01f);
			shadow.AddComponent<GUIText>();
			shadow.guiText.text = guiText.text;
			shadow.guiText.anchor = guiText.anchor;
			shadow.guiText.alignment = guiText.alignment;
 			shadow.guiText.lineSpacing = guiText.lineSpacing;
			shadow.guiText.tabSize = guiText.tabSize;
			shadow.guiText.font = guiText.font;
			shadow.guiText.fontSize = guiText.fontSize;
			shadow.guiText.richText = guiText.richText;
			shadow.guiText.pixelOffset = new Vector2(Screen.width/400,-Screen.width/400);
			shadow.guiText.color = new Color(0,0,0,0.25f);
			// Only type 8 sets italic, and the text's own fontStyle is never copied.
			shadow.guiText.fontStyle = FontStyle.Italic;break;
			case(9):
			shadow = new GameObject(transform.name+"Shadow");
			shadow.transform.parent = transform;
			shadow.transform.localPosition = new Vector3(0,0,transform.localPosition.z-0.01f);
			shadow.AddComponent<GUIText>();
			shadow.guiText.text = guiText.text;
			shadow.guiText.anchor = guiText.anchor;
			shadow.guiText.alignment = guiText.alignment;
 			shadow.guiText.lineSpacing = guiText.lineSpacing;
			shadow.guiText.tabSize = guiText.tabSize;
			shadow.guiText.font = guiText.font;
			shadow.guiText.fontSize = guiText.fontSize;
			shadow.guiText.richText = guiText.richText;
			shadow.guiText.pixelOffset = new Vector2(Screen.width/400,-Screen.width/400);
			shadow.guiText.color = new Color(0,0,0,0.25f);
			break;
				}}}
	}
