/*
 * Moves the panel down by its own height at start, then flips the animator's IsHidden flag on each
 * ToggleMenu call.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISlideMenu : MonoBehaviour {

    public Animator contentPanel;
	// Use this for initialization
	void Start () {
		  // Example: a panel 300 units tall at anchored y 0 ends up at y -300.
		  RectTransform rt = contentPanel.gameObject.transform as RectTransform;
        Vector2 v = rt.anchoredPosition;
        v.y -= rt.rect.height;
        rt.anchoredPosition = v;                 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	    public void ToggleMenu()
    {
        contentPanel.enabled = true;
        bool isHidden = contentPanel.GetBool("IsHidden");
        
        contentPanel.SetBool("IsHidden", !isHidden);
    }

}
