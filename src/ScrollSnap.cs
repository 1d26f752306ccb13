/*
 * Marks while the level list is being dragged, so StagesEnables can ignore a button that the
 * drag passes over.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrollSnap : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
	public static bool dragging;

	public void OnBeginDrag(PointerEventData eventData)
	{
		dragging = true;
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		dragging = false;
	}
}
