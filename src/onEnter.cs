/*
 * Implements the UI event system's pointer enter and exit handlers and exposes an isOver flag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class onEnter : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {


 public bool isOver;

    public void OnPointerEnter(PointerEventData eventData)
    {
		
    }

    public void OnPointerExit(PointerEventData eventData)
    {
		
    }
}
