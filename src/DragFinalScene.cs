using UnityEngine;

/// <summary>
/// The gardens' drag: the dragged object follows the pointer. The garden scripts take it and the
/// collider away while a step runs and add it back after, which brings the collider back too.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragFinalScene : MonoBehaviour
{
    Vector3 offset;

    void OnMouseDown()
    {
        // The offset keeps the object from jumping so its centre sits under the pointer.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
        Cursor.visible = false;
        Hold(true);
    }

    void OnMouseDrag()
    {
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) + offset;
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        Hold(false);
    }

    /// <summary>
    /// Called on press and release; the picker does nothing more.
    /// </summary>
    protected virtual void Hold(bool b_Held)
    {
    }
}
