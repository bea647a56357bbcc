/*
 * Each frame this casts a 3D physics ray from the main camera through the mouse. It shows
 * interactCursor while the ray hits the interactable layers and normalCursor otherwise.
 */
using UnityEngine;

public class CustomCursor : MonoBehaviour
{
    [SerializeField] private Texture2D normalCursor;
    [SerializeField] private Texture2D interactCursor;
    [SerializeField] private LayerMask interactableLayer;

    private void Update()
    {
        if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition)
            ,out RaycastHit hit ,Mathf.Infinity , interactableLayer))
        {
            // A hotspot of Vector2.zero puts the click point at the texture's top-left corner.
            Cursor.SetCursor(interactCursor, Vector2.zero , CursorMode.ForceSoftware);
        }
        
        else
        {
            Cursor.SetCursor(normalCursor, Vector2.zero, CursorMode.ForceSoftware);
        }
        
    }
}
