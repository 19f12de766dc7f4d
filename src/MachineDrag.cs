using UnityEngine;

/// <summary>
/// The bowl's drag in the machine scene, in Drag's manner: it keeps its grab point and goes back to
/// where it was pressed on release. Dragged into rect1's renderer bounds, it hands the bowl to
/// Machine_Scene1, which removes its pulse and this drag and pours it.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class MachineDrag : MonoBehaviour
{
    private Vector3 offset;
    private Vector3 setPosOnUP;

    void OnMouseDown()
    {
        offset = transform.position - Camera.main.ScreenToWorldPoint(Input.mousePosition);
        setPosOnUP = transform.position;
    }

    void OnMouseDrag()
    {
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition) + offset;
        transform.position = curPosition;

        Bounds rect1 = GameObject.Find("rect1").GetComponent<Renderer>().bounds;
        if (curPosition.x > rect1.min.x && curPosition.x < rect1.max.x && curPosition.y > rect1.min.y && curPosition.y < rect1.max.y)
        {
            Machine_Scene1 scene = FindObjectOfType<Machine_Scene1>();
            scene.Scalebuttoneffectdestroy(gameObject);
            scene.dragdestroy(gameObject);
            scene.bowl_drag();
        }
    }

    void OnMouseUp()
    {
        transform.position = setPosOnUP;
    }
}
