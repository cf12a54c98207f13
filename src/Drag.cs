using UnityEngine;
using Prime31;
using System;

/// <summary>
/// OnMouse callbacks need a collider on this object.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

    public Vector3 Pos;
    public int Sort;


    Vector3 screenPoint;
    Vector3 offset;

    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    // Use this for initialization
    void Start()
    {
        // Saves the resting local position and sort order so OnMouseUp can put the item back.
        Pos = transform.localPosition;
        Sort = GetComponent<tk2dSprite>().SortingOrder;
    }

    void OnMouseDown()
    {
        // screenPoint is never assigned, so z is 0; the offset stops the item jumping so its
        // centre sits under the pointer.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // Sort order 50 draws the dragged item above the other items.
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        Cursor.visible = false;

        if (ActionDownEvent != null)
            ActionDownEvent();
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;
        
        // This box, x from -3.97 to -2.26 and y from -2.33 to -0.14, is the dustbin drop area.
        // Inside it the item snaps into the bin, drops to sort order 6 and CleanupScene is told
        // its name. CleanupScene removes this component, so the cursor is shown again here.
        if (transform.position.x > -3.97f && transform.position.y > -2.33f && transform.position.x < -2.26f && transform.position.y < -0.14f)
        {
            gameObject.transform.localPosition = new Vector2(-3.082824f,-1.134197f);
            gameObject.GetComponent<tk2dSprite>().SortingOrder = 6;
            Cursor.visible = true;
           GameObject.Find("CleanUpScene").GetComponent<CleanupScene>().DustbinObject(transform.name);
        }

        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }





    void OnMouseUp()
    {
        Cursor.visible = true;
        // An item dropped outside the bin snaps back; a binned one no longer has this component.
        gameObject.transform.localPosition = Pos;
        gameObject.GetComponent<tk2dSprite>().SortingOrder = Sort;

        if (ActionUpEvent != null)
            ActionUpEvent();
    }


}
